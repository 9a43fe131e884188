/*
 * Holds the live bracelet screen state: displayed heart rate, battery level, oxygen, movement
 * count, current sleep stage, stage chart points and feedback text. Properties raise change
 * notifications through SetProperty, and Clear resets the stage, the displayed heart rate and the
 * chart for a new session.
 */
using SolsaTor.CYRALIN.Core;
using SelreLix.MindBody.Core;
using SelreLix.MindBody.HRV.Model;
using System.Collections.ObjectModel;

namespace SolsaTor.EvveVo.Controller.Bracelet
{
    public class RealTimeBraceletEvveVoModel : BraceletEvveVoModelBase
    {
        private int heartRateDisplay;
        private PowerLevel powerLevel;
        private int oxygen;
        private int bMCount;
        /// <summary>
        /// DeviceErr (255) is the unset stage and is also restored by Clear.
        /// </summary>
        private SleepStage sleep_Stage = SleepStage.DeviceErr;
        private string screenDisplays;


        /// <summary>
        /// 睡眠阶段标记
        /// </summary>
        public SleepStage Sleep_Stage
        {
            get => sleep_Stage;
            set => SetProperty(ref sleep_Stage, value);
        }

        /// <summary>
        /// 用于显示的心率值
        /// </summary>
        public int HeartRateDisplay
        {
            get => heartRateDisplay;
            set => SetProperty(ref heartRateDisplay, value);
        }

        public ObservableCollection<DataPoint> PeriodCollection { get; set; }

        public PowerLevel PowerLevel
        {
            get => powerLevel;
            set
            {
                // A new level is accepted only while the stored level is still Unknown or when the
                // new level is lower, so once set the level can only fall. For example, Normal
                // followed by Full keeps Normal, and Normal followed by Low gives Low.
                if (powerLevel == PowerLevel.Unknown || powerLevel > value)
                {
                    SetProperty(ref powerLevel, value);
                }
            }
        }

        public int Oxygen
        {
            get => oxygen;
            set => SetProperty(ref oxygen, value);
        }

        public int BMCount
        {
            get => bMCount;
            set => SetProperty(ref bMCount, value);
        }


        public string ScreenDisplays
        {
            get => screenDisplays;
            set => SetProperty(ref screenDisplays, value);
        }
        public RealTimeBraceletEvveVoModel()
        {
            // Created in the constructor so that Clear and the view model's chart updates have a
            // collection to work on.
            PeriodCollection = new ObservableCollection<DataPoint>();

        }

        public override void Clear()
        {
            base.Clear();
            // -1 marks that no heart rate is shown yet, the same value the controller sets on
            // disconnection.
            HeartRateDisplay = -1;
            Sleep_Stage = SleepStage.DeviceErr;
            PeriodCollection.Clear();
           
        }
    }
}
