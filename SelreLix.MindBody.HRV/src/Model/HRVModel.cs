using SelreLix.MindBody.Core;

namespace SelreLix.MindBody.HRV.Model
{
    /// <summary>
    /// Heart rates (beats per minute) and HRV indices of the analysis window. Time-domain indices
    /// are in milliseconds, PNN50 in percent, band powers in ms², LFNorm and HFNorm in normalized
    /// units (percent of LF + HF). 0 means not yet measured.
    /// </summary>
    public class HRVModel : DefaultMindBodyModel
    {
        private double heartRate;
        private double heartRateTenAvg;
        private double meanRate;
        private float lFNorm;
        private float hFNorm;
        private float lF;
        private float hF;
        private float lFDivideHF;
        private double pNN50;
        private double rMSSD;
        private double sDNN;
        private double sDSD;
        private float tP;
        private double sD1;
        private double sD2;
        private float vLF;

        /// <summary>
        /// 实时心率, from the latest interval; 0 when the latest reading had no valid beat.
        /// </summary>
        public double HeartRate { get => heartRate; set => SetProperty(ref heartRate, value); }

        /// <summary>
        /// 10秒平均心率
        /// </summary>
        public double HeartRateTenAvg { get => heartRateTenAvg; set => SetProperty(ref heartRateTenAvg, value); }

        /// <summary>
        /// 1分钟平均心率
        /// </summary>
        public double MeanRate { get => meanRate; set => SetProperty(ref meanRate, value); }

        public float LFNorm { get => lFNorm; set => SetProperty(ref lFNorm, value); }
        public float HFNorm { get => hFNorm; set => SetProperty(ref hFNorm, value); }
        public float LF { get => lF; set => SetProperty(ref lF, value); }
        public float HF { get => hF; set => SetProperty(ref hF, value); }
        public float LFDivideHF { get => lFDivideHF; set => SetProperty(ref lFDivideHF, value); }
        public double PNN50 { get => pNN50; set => SetProperty(ref pNN50, value); }
        public double RMSSD { get => rMSSD; set => SetProperty(ref rMSSD, value); }
        public double SDNN { get => sDNN; set => SetProperty(ref sDNN, value); }
        public double SDSD { get => sDSD; set => SetProperty(ref sDSD, value); }
        public float TP { get => tP; set => SetProperty(ref tP, value); }
        public double SD1 { get => sD1; set => SetProperty(ref sD1, value); }
        public double SD2 { get => sD2; set => SetProperty(ref sD2, value); }
        public float VLF { get => vLF; set => SetProperty(ref vLF, value); }

        public override void Clear()
        {
            base.Clear();
            HeartRate = HeartRateTenAvg = MeanRate = 0;
            LFNorm = HFNorm = LF = HF = LFDivideHF = TP = VLF = 0;
            PNN50 = RMSSD = SDNN = SDSD = SD1 = SD2 = 0;
        }
    }
}
