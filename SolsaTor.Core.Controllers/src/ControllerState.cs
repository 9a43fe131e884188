namespace SolsaTor.Core.Controllers
{
    /// <summary>
    /// Starting and Stoping are transient states that are set while a start or stop is in progress.
    /// </summary>
    public enum ControllerState
    {
        IsStarting,
        IsStarted,
        IsStoping,
        IsStoped,
        // The sleep page's names for a running session.
        Start = IsStarted,
        Working = IsStarted,
    }
}
