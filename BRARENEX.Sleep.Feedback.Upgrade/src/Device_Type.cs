namespace BRARENEX.Sleep.Feedback.Upgrade
{
    /// <summary>
    /// The device kinds that FeedbackAssessment's _Device_Type holds: the two wristband-fed
    /// earphone kinds (0 and 1, read from Hand_Info), the mattress (2, read from Bed_Info), and T1.
    /// </summary>
    public enum Device_Type
    {
        D3 = 0,
        D3S = 1,
        P1 = 2,
        T1 = 3,
    }
}
