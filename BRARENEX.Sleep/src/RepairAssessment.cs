namespace BRARENEX.Sleep
{
    /// <summary>
    /// 心活环睡眠修复; SleepAssessment creates one with its input, and reads nothing from it.
    /// </summary>
    public class RepairAssessment
    {
        /// <summary>
        /// 修复算法输入参数
        /// </summary>
        public class InputParameter
        {
        }
    }
}
