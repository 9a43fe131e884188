using System;
namespace BRARENEX.Sleep
{
    /// <summary>
    /// One slow-heartbeat episode from the bed sensor; start and end are TimeSpan offsets, so the
    /// episode is placed relative to a reference time rather than a calendar date.
    /// </summary>
    public class Bed_Sinus_Bradycardia
    {
        /// <summary>
        /// 窦性心动过缓时间开始
        /// </summary>
        public TimeSpan Sinus_Bradycardia_Time_Start { get; set; }

        /// <summary>
        /// 窦性心动过缓时间结束
        /// </summary>
        public TimeSpan Sinus_Bradycardia_Time_End { get; set; }

        /// <summary>
        /// 窦性心动过缓心率平均值
        /// </summary>
        public double Sinus_Bradycardia_Hr_Ave { get; set; }

        /// <summary>
        /// 窦性心动过缓心率最大值
        /// </summary>
        public double Sinus_Bradycardia_Hr_Max { get; set; }

        /// <summary>
        /// 窦性心动过缓心率最小值
        /// </summary>
        public double Sinus_Bradycardia_Hr_Min { get; set; }
        /// <summary>
        /// 窦性心动过缓次数
        /// </summary>
        public int Sinus_Bradycardia_Num { get; set; }
    }
}
