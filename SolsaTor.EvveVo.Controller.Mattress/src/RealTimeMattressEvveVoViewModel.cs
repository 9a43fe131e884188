/*
 * Real-time view model that, on top of the base buffering, clamps each reading into a display
 * value. On each assessment result it adds event counts to the model and appends a stage point to
 * the chart.
 */
using BRARENEX.Sleep;
using SolsaTor.Core.Common.Events;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.MindBody.Core;
using System;
using System.Linq;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class RealTimeMattressEvveVoViewModel : MattressEvveVoViewModelBase<RealTimeMattressEvveVoModel>
    {
        private const int BREATH_DISPLAY_MAX = 24;
        private const int HEART_RATE_DISPLAY_MAX = 120;

        public RealTimeMattressEvveVoViewModel(IProcessController processController) : base(processController)
        {
        }

        protected override bool AddDataInner(IDecodeData data)
        {
            if (base.AddDataInner(data) && data is MattressInputData mattressData)
            {
                // A non-positive reading shows 0, and any other is clamped to 8–24 breaths or
                // 48–120 beats. For example, breathing 5.7 shows 8, 30 shows 24, and heart rate
                // 72.9 is cut to 72.
                InnerModel.BreathingDisplay = mattressData.Breathing <= 0 ? 0 :
                    (int)Math.Max(Math.Min(BREATH_DISPLAY_MAX, mattressData.Breathing), 8);

                InnerModel.HeartRateDisplay = mattressData.HeartRate <= 0 ? 0 :
                    (int)Math.Max(Math.Min(HEART_RATE_DISPLAY_MAX, mattressData.HeartRate), 48);

                return true;
            }

            return false;
        }

        public override void ReceiveSleepParameter(SleepParameter sleepParameter)
        {
            base.ReceiveSleepParameter(sleepParameter);

            // Counts are added only when a list is non-null and non-empty, and they keep growing
            // until the model's Clear.
            if (sleepParameter.Bed_Body_Movement?.Count > 0)
                InnerModel.BMCount += sleepParameter.Bed_Body_Movement.Count;

            if (sleepParameter.Bed_Turn_Over?.Count > 0)
                InnerModel.BedTurnOverTimes += sleepParameter.Bed_Turn_Over.Count;

            // Only coughs at Cough_Level 3 or above count, so two level-2 coughs and one level-4
            // cough add 1.
            if (sleepParameter.Bed_Cough?.Count > 0)
                InnerModel.CoughTimes += sleepParameter.Bed_Cough.Count(b => b.Cough_Level >= 3);

            InnerModel.Sleep_Stage = (SleepStage)sleepParameter.Sleep_Stages;

            var digitStage = sleepParameter.Sleep_Stages;
            // For the chart only, N1 is always plotted as Wake, and N2 is plotted as Wake within
            // the first 8 minutes of position. N2 at 6 minutes plots Wake, while N2 at 9 minutes
            // plots N2. Sleep_Stage above keeps the unmapped value.
            if (sleepParameter.Sleep_Stages == (int)SleepStage.N1 || (sleepParameter.Sleep_Stages == (int)SleepStage.N2 && ProcessController.Position.TotalMinutes <= 8))
            {
                digitStage = (int)SleepStage.Wake;
            }

            // The add is wrapped in a MainThreadEvent so the ObservableCollection changes on the
            // main thread. The closure reads CalcPosition when it runs, not when it is published.
            EventBus.Instance.Publish(new MainThreadEvent(() =>
                InnerModel.PeriodCollection.Add(new DataPoint
                {
                    TimeSpan = ProcessController.CalcPosition,
                    YValue = digitStage
                })));
        }
    }
}
