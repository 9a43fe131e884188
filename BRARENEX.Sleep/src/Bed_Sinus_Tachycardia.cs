using System;
namespace BRARENEX.Sleep
{
    /// <summary>
    /// One fast-heartbeat episode from the bed sensor, in the shape of Bed_Sinus_Bradycardia.
    /// </summary>
    public class Bed_Sinus_Tachycardia
    {
        /// <summary>
        /// 窦性心动过速时间开始
        /// </summary>
        public TimeSpan Sinus_Tachycardia_Time_Start { get; set; }

        /// <summary>
        /// 窦性心动过速时间结束
        /// </summary>
        public TimeSpan Sinus_Tachycardia_Time_End { get; set; }

        /// <summary>
        /// 窦性心动过速心率平均值
        /// </summary>
        public double Sinus_Tachycardia_Hr_Ave { get; set; }

        /// <summary>
        /// 窦性心动过速心率最大值
        /// </summary>
        public double Sinus_Tachycardia_Hr_Max { get; set; }

        /// <summary>
        /// 窦性心动过速心率最小值
        /// </summary>
        public double Sinus_Tachycardia_Hr_Min { get; set; }

        /// <summary>
        /// 窦性心动过速次数
        /// </summary>
        public int Sinus_Tachycardia_Num { get; set; }
    }
}
