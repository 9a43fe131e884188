namespace SolsaTor.Core.Controllers
{
    /// <summary>
    /// Result of Start and Stop; only Succeed means the state changed.
    /// </summary>
    public enum ControllerErrorCode
    {
        Succeed = 0,
        InvalidState = 1,
        NoPermission = 2,
        ConnectFailed = 3,
        DownloadFailed = 4,
        PlayFailed = 5,
        CreateDPFailed = 6,
        /// <summary>
        /// The feedback (sleep-aid) plan could not be set up; the mattress controller names it
        /// ERRCODE_INPUT_WRONG, and a start refused for a missing user ERRCODE_UNKNOWN.
        /// </summary>
        SdkInitFailed = 7,
        ERRCODE_INPUT_WRONG = SdkInitFailed,
        ERRCODE_UNKNOWN = Unknown,
        // The sleep page's names: no producer is made when no device is chosen (CreateDPFailed).
        OK = Succeed,
        DevicesNotChosen = CreateDPFailed,
        DeviceConnectionFailed = ConnectFailed,
        AudioDownloadFailed = DownloadFailed,
        AudioPlayFailed = PlayFailed,
        Unknow = Unknown,
        Unknown = 255
    }
}
