using System;
using SelreLix.Core.Codec;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Codec;
using SelreLix.MindBody.HRV.Model;
using SelreLix.MindBody.HRV.ViewModel;
using SelreLix.MindBody.MindReading.Enums;
using SelreLix.MindBody.MindReading.Model;

namespace SelreLix.MindBody.MindReading.ViewModel
{
    /// <summary>
    /// Runs an HRV view model over the heartbeat readings and, on each successful HRV update,
    /// grades the four mind-reading levels from it, each by two bounds that part Low, Mid and High:
    /// JinZhang (tension) from LFNorm, the sympathetic share, at 65 and 80 n.u., the LFn bands the
    /// feedback assessment uses; ShiYing (adaptability) from SDNN at 32 and 93 ms and ZuKang
    /// (resistance) from RMSSD at 19 and 75 ms, the usual short-term resting range of healthy
    /// adults; Jiji (activation) from the 1-minute heart rate at 60 and 100 beats a minute.
    /// A failed update leaves the levels as they were.
    /// </summary>
    public class MindReadingViewModel : DefaultMindBodyViewModelBase<MindReadingModel>
    {
        /// <param name="windowSeconds">Seconds of heartbeat intervals the HRV analysis covers.</param>
        public MindReadingViewModel(IProcessController processController, int windowSeconds) : base(processController)
        {
            HRVViewModel = new HRVViewModel(processController, windowSeconds);
            HRVViewModel.HRVDataUpdated += HRVViewModel_HRVDataUpdated;
        }

        public HRVViewModel HRVViewModel { get; }

        public override void Start()
        {
            base.Start();
            HRVViewModel.Start();
        }

        public override void Stop()
        {
            HRVViewModel.Stop();
            base.Stop();
        }

        protected override bool AddDataInner(IDecodeData data)
        {
            if (!(data is HRVDecodeData))
            {
                return false;
            }

            HRVViewModel.AddData(data);
            return true;
        }

        public override void OnPositionUpdated(TimeSpan position)
        {
            base.OnPositionUpdated(position);
            HRVViewModel.OnPositionUpdated(position);
        }

        public override void OnCalcPositionUpdated(TimeSpan calcPosition)
        {
            base.OnCalcPositionUpdated(calcPosition);
            HRVViewModel.OnCalcPositionUpdated(calcPosition);
        }

        public override void ConsumeDataForCalc()
        {
            base.ConsumeDataForCalc();
            HRVViewModel.ConsumeDataForCalc();
        }

        private void HRVViewModel_HRVDataUpdated(object sender, HRVDataUpdatedEventArgs e)
        {
            if (!e.UpdateSucceed)
            {
                return;
            }

            HRVModel hrv = HRVViewModel.InnerModel;
            InnerModel.JinZhangLevel = GetLevel(hrv.LFNorm, 65, 80);
            InnerModel.ShiYingLevel = GetLevel(hrv.SDNN, 32, 93);
            InnerModel.ZuKangLevel = GetLevel(hrv.RMSSD, 19, 75);
            InnerModel.JijiLevel = GetLevel(hrv.MeanRate, 60, 100);
        }

        /// <summary>
        /// Low below <paramref name="mid"/>, High from <paramref name="high"/> up, Mid from
        /// <paramref name="mid"/> to below <paramref name="high"/>.
        /// </summary>
        private static MindReadingLevel GetLevel(double value, double mid, double high)
        {
            return value >= high ? MindReadingLevel.High : value >= mid ? MindReadingLevel.Mid : MindReadingLevel.Low;
        }
    }
}
