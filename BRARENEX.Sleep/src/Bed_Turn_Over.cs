using System;
namespace BRARENEX.Sleep
{
    /// <summary>
    /// One turn in bed: a shake of three seconds or more that comes with body movement.
    /// </summary>
    public class Bed_Turn_Over
    {
        /// <summary>
        /// 翻身时间
        /// </summary>
        public TimeSpan Turn_Over_Time { get; set; }

        /// <summary>
        /// 翻身等级: 1 up to five seconds, 2 longer
        /// </summary>
        public int Turn_Over_Level { get; set; }
    }
}
