namespace BRARENEX.Sleep
{
    /// <summary>
    /// 所有心动过速的统计数据; SleepAssessment keeps one, nothing reads members of it.
    /// </summary>
    public class Bed_Sinus_Tachycardia_All
    {
    }

    /// <summary>
    /// 所有心动过缓的统计数据; SleepAssessment keeps one, nothing reads members of it.
    /// </summary>
    public class Bed_Sinus_Bradycardia_All
    {
    }
}
