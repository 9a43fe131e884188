namespace SelreLix.Core.IO
{
    public enum DataProducerState
    {
        /// <summary>
        /// Not connected and not trying to connect.
        /// </summary>
        Stopped = 0,

        /// <summary>
        /// Connecting, on Open or while reconnecting after the link was lost.
        /// </summary>
        Starting = 1,

        /// <summary>
        /// Connected; Opened is another name for the same state.
        /// </summary>
        Started = 2,

        Stopping = 3,

        Opened = Started,
    }
}
