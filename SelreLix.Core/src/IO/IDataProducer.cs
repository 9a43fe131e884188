using System;
using System.Threading.Tasks;
using SelreLix.Core.Codec;

namespace SelreLix.Core.IO
{
    /// <summary>
    /// A connection to one device: received bytes come out decoded through DataReceived, and Send
    /// encodes and writes values.
    /// </summary>
    public interface IDataProducer
    {
        DataProducerState State { get; }

        /// <summary>
        /// When true, a link lost while open is opened again, up to MaxReconnectTime attempts.
        /// </summary>
        bool AutoReconnect { get; set; }

        int MaxReconnectTime { get; set; }

        event EventHandler Opened;

        event EventHandler Closed;

        event EventHandler<DataProducerStateChangedEventArgs> StateChanged;

        event EventHandler<DataReceivedEventArgs> DataReceived;

        event EventHandler<IoExceptionEventArgs> ExceptionCaught;

        Task<bool> Open();

        /// <summary>
        /// Opens a connection to <paramref name="endPoint"/> using the given decoder and encoder.
        /// </summary>
        Task<bool> Open(IEndPoint endPoint, IDataDecoder decoder, IDataEncoder encoder);

        Task<bool> Close();

        Task Send(IEncodeData data);
    }
}
