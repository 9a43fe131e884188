/*
 * Observable model holding the latest mattress heart rate and breathing plus an HXZT value. Clear
 * resets the readings to -1 and HXZT to 0, and HXZT changes raise no notification.
 */
using SelreLix.MindBody.Core;

namespace SolsaTor.EvveVo.Controller.Mattress
{
    public class MattressEvveVoModelBase : DefaultMindBodyModel
    {
        private double heartRate;
        private double breathing;

        public int HXZT { get; set; }

        /// <summary>
        /// 心率
        /// </summary>
        public double HeartRate
        {
            get => heartRate;
            set => SetProperty(ref heartRate, value);
        }

        /// <summary>
        /// 呼吸
        /// </summary>
        public double Breathing
        {
            get => breathing;
            set => SetProperty(ref breathing, value);
        }

        public override void Clear()
        {
            // -1 is also the value the real-time controller assigns when the data producer closes.
            HeartRate = -1;
            Breathing = -1;
            HXZT = 0;
        }
    }
}
