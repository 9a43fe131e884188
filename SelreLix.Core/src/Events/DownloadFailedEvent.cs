namespace SelreLix.Core.Events
{
    /// <summary>
    /// Published when downloading the audio files failed; ErrorMessage is the text shown to the
    /// user.
    /// </summary>
    public class DownloadFailedEvent : EventBase
    {
        public string ErrorMessage { get; set; }
    }
}
