/*
 * Observable model for the real-time mattress screen. On top of the base model it adds running
 * counts of turn-overs, body movements and coughs, clamped heart-rate and breathing display
 * values, the feedback display text, the current sleep stage and the stage chart points. The view
 * model adds to the counts on each calc tick, and Clear resets everything for a new session.
 */
using System.Collections.ObjectModel;
using SelreLix.MindBody.Core;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    /// <summary>
    /// 实时睡床ESleep监控数据
    /// </summary>
    public class RealTimeMattressEvveVoModel : MattressEvveVoModelBase
    {
        private int bedTurnOverTimes;
        private int bMCount;
        private int coughTimes;
        private int heartRateDisplay;
        private int breathingDisplay;
        private string screenDisplays;

        /// <summary>
        /// 翻身次数(次)
        /// </summary>
        public int BedTurnOverTimes
        {
            get => bedTurnOverTimes;
            set => SetProperty(ref bedTurnOverTimes, value);
        }

        public int BMCount
        {
            get => bMCount;
            set => SetProperty(ref bMCount, value);
        }

        /// <summary>
        /// 咳嗽次数(次)
        /// </summary>
        public int CoughTimes
        {
            get => coughTimes;
            set => SetProperty(ref coughTimes, value);
        }

        /// <summary>
        /// 心率
        /// </summary>
        public int HeartRateDisplay
        {
            get => heartRateDisplay;
            set => SetProperty(ref heartRateDisplay, value);
        }

        /// <summary>
        /// 呼吸
        /// </summary>
        public int BreathingDisplay
        {
            get => breathingDisplay;
            set => SetProperty(ref breathingDisplay, value);
        }

        /// <summary>
        /// Created once in the constructor; the shown code adds to it and clears it rather than
        /// replacing it, so bindings keep the same instance.
        /// </summary>
        public ObservableCollection<DataPoint> PeriodCollection { get; set; }

        public string ScreenDisplays
        {
            get => screenDisplays;
            set => SetProperty(ref screenDisplays, value);
        }

        /// <summary>
        /// Raises no change notification. DeviceErr is its value before the first stage arrives and
        /// after Clear.
        /// </summary>
        public SleepStage Sleep_Stage { get; set; } = SleepStage.DeviceErr;

        public RealTimeMattressEvveVoModel()
        {
            PeriodCollection = new ObservableCollection<DataPoint>();
        }

        /// <summary>
        /// Resets the session counters and display values.
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            BedTurnOverTimes = 0;
            BMCount = 0;
            CoughTimes = 0;
            // -1 here, while the view model writes 0 for a non-positive reading, so -1 appears
            // only before the first frame or after the device closes.
            HeartRateDisplay = -1;
            BreathingDisplay = -1;

            Sleep_Stage = SleepStage.DeviceErr;
            PeriodCollection.Clear();
        }
    }
}
