/*
 * Argument types for data producer and scan events: one decoded value, an old and new state, a
 * caught transport exception, or a device found while scanning. Each property is set only by its
 * constructor.
 */
using System;
using SelreLix.Core.Codec;

namespace SelreLix.Core.IO
{
    public class DataReceivedEventArgs : EventArgs
    {
        public IDecodeData Data { get; }

        /// <summary>
        /// OnBytesReceived builds one per value the decoder yields, so a single read can raise
        /// several events.
        /// </summary>
        public DataReceivedEventArgs(IDecodeData data)
        {
            Data = data;
        }
    }

    public class DataProducerStateChangedEventArgs : EventArgs
    {
        public DataProducerState OldState { get; }

        public DataProducerState NewState { get; }

        /// <summary>
        /// SetState raises this only when the state differs, so OldState never equals NewState.
        /// </summary>
        public DataProducerStateChangedEventArgs(DataProducerState oldState, DataProducerState newState)
        {
            OldState = oldState;
            NewState = newState;
        }
    }

    public class IoExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; }

        public IoExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }

    /// <summary>
    /// A device found (or seen again) while scanning.
    /// </summary>
    public class SessionUpdateEventArgs : EventArgs
    {
        public IEndPoint Session { get; }

        public SessionUpdateEventArgs(IEndPoint session)
        {
            Session = session;
        }
    }
}
