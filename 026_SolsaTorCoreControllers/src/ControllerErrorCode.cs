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
        Unknown = 255
    }
}
