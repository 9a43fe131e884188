namespace SolsaTor.EvveVo.Controller
{
    /// <summary>
    /// The values 0 to 5 and 0xff are distinct and fixed, and Disconnected is the only negative
    /// value.
    /// </summary>
    public enum SleepStage
    {
        N3 = 0x00,
        N2 = 0x01,
        N1 = 0x02,
        REM = 0x03,
        Wake = 0x04,
        Leave = 0x05,
        Disconnected = -1,
        Invalid = 0xff,
        // No stage yet: what a live model shows before the first one.
        DeviceErr = Invalid,
        // The sleep page's names for the stages.
        Deep = N3,
        Light = N2,
        Drowsy = N1,
        Rem = REM,
        Awake = Wake,
        OutOfBed = Leave,
    }
    /// <summary>
    /// Bracelet is 1 and Mattress is 2, which is the opposite of the order WifiPersonalType uses.
    /// </summary>
    public enum SleepAssessmentDeviceType
    {
        Bracelet = 0x01,
        Mattress = 0x02,
        // The EvveVo mattress: fed Bed_Info like any mattress.
        HCMattress = Mattress,
    }
}
