/*
 * Turns HRV results and sleep-parameter updates into the live model's displayed heart rate,
 * movement count, current stage and chart points.
 */
using System.Linq;
using BRARENEX.Sleep;
using SolsaTor.Core.Common.Events;
using SolsaTor.CYRALIN.Core;
using SelreLix.Core.Codec;
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Model;
using System;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class RealTimeBraceletEvveVoViewModel : BraceletEvveVoViewModelBase<RealTimeBraceletEvveVoModel>
    {
        public RealTimeBraceletEvveVoViewModel(IProcessController processController)
            : base(processController)
        {
        }
        protected override bool AddDataInner(IDecodeData data)
        {
            var add = base.AddDataInner(data);
            if (add)
            {
                // A HeartRateTenAvg of zero or less shows 0. Any other value is clamped to 48 to
                // 120 and then truncated, e.g. 130 shows 120, 40 shows 48, and 72.6 shows 72.
                InnerModel.HeartRateDisplay = MindReadingViewModel.HRVViewModel.InnerModel.HeartRateTenAvg<=0 ? 0 : (int)Math.Max(48, Math.Min(120, MindReadingViewModel.HRVViewModel.InnerModel.HeartRateTenAvg));
            }
            return add;
        }

        public override void ReceiveSleepParameter(SleepParameter sleepParameter)
        {
            base.ReceiveSleepParameter(sleepParameter);
            // A movement is counted only when the calculation position falls on a whole minute and
            // more than one hand movement was reported.
            if (ProcessController.CalcPosition.Seconds == 0 && sleepParameter.Hand_Bm_Num > 1)
                InnerModel.BMCount++;
            InnerModel.Sleep_Stage = (SleepStage)sleepParameter.Sleep_Stages;
            var sleepStage = sleepParameter.Sleep_Stages;
            // The model keeps the raw stage, but the chart plots N1 as Wake, and N2 as Wake while
            // the position is within its first 8 minutes.
            if (sleepParameter.Sleep_Stages == (int)SleepStage.N1 || (sleepParameter.Sleep_Stages == (int)SleepStage.N2 && ProcessController.Position.TotalMinutes <= 8))
            {
                sleepStage = (int)SleepStage.Wake;

            }
            // The chart point is added through a published MainThreadEvent instead of directly,
            // stamped with the current calculation position.
            EventBus.Instance.Publish(new MainThreadEvent(() => InnerModel.PeriodCollection.Add(new DataPoint() { TimeSpan = ProcessController.CalcPosition, YValue = sleepStage })));
        }

    }
}
