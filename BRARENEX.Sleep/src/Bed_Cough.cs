using System;
namespace BRARENEX.Sleep
{
    /// <summary>
    /// One cough episode from the bed sensor: short shakes without body movement, each within two
    /// seconds of the one before. Times are offsets like those of Bed_Sinus_Bradycardia.
    /// </summary>
    public class Bed_Cough
    {
        /// <summary>
        /// 咳嗽时间开始
        /// </summary>
        public TimeSpan Cough_Time_Start { get; set; }

        /// <summary>
        /// 咳嗽时间结束
        /// </summary>
        public TimeSpan Cough_Time_End { get; set; }

        /// <summary>
        /// 咳嗽等级: the number of coughs in the episode, at most 5
        /// </summary>
        public int Cough_Level { get; set; }
    }
}
