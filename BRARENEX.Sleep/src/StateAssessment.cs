namespace BRARENEX.Sleep
{
    /// <summary>
    /// 清醒苏醒评估; SleepAssessment creates one with its 10-second input, and reads nothing from it.
    /// </summary>
    public class StateAssessment
    {
        /// <summary>
        /// 苏醒算法输入参数
        /// </summary>
        public class InputParameter
        {
        }
    }
}
