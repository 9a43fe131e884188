using System;
namespace BRARENEX.Sleep
{
    /// <summary>
    /// One body movement on the bed: a run of samples with movement.
    /// </summary>
    public class Bed_Body_Movement
    {
        /// <summary>
        /// 体动时间
        /// </summary>
        public TimeSpan Body_Movement_Time { get; set; }

        /// <summary>
        /// 体动等级: 1 小体动 (up to two seconds), 2 大体动
        /// </summary>
        public int Body_Movement_Level { get; set; }
    }
}
