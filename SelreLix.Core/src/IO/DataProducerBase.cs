using System;
using System.Threading.Tasks;
using SelreLix.Core.Codec;

namespace SelreLix.Core.IO
{
    /// <summary>
    /// Common state handling of data producers. A transport subclass connects in InnerOpen and
    /// InnerClose, writes in Send (using Encode), passes the bytes it receives to OnBytesReceived
    /// and calls OnConnectionLost when the link drops.
    /// </summary>
    public abstract class DataProducerBase : IDataProducer
    {
        private const int ReconnectDelayMilliseconds = 1000;
        private DataProducerState _state = DataProducerState.Stopped;
        private bool _closeRequested;

        protected DataProducerBase()
        {
        }

        protected DataProducerBase(IEndPoint endPoint, IDataDecoder decoder, IDataEncoder encoder)
        {
            EndPoint = endPoint;
            Decoder = decoder;
            Encoder = encoder;
        }

        public IEndPoint EndPoint { get; protected set; }

        public IDataDecoder Decoder { get; protected set; }

        public IDataEncoder Encoder { get; protected set; }

        public DataProducerState State => _state;

        public bool AutoReconnect { get; set; }

        public int MaxReconnectTime { get; set; }

        public event EventHandler Opened;

        public event EventHandler Closed;

        public event EventHandler<DataProducerStateChangedEventArgs> StateChanged;

        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public event EventHandler<IoExceptionEventArgs> ExceptionCaught;

        public async Task<bool> Open()
        {
            if (State == DataProducerState.Opened) return true;
            _closeRequested = false;
            SetState(DataProducerState.Starting);
            bool opened;
            try
            {
                InitializeConnector();
                InitializeEndPoint(EndPoint);
                opened = await InnerOpen();
            }
            catch (Exception ex)
            {
                OnExceptionCaught(ex);
                opened = false;
            }

            SetState(opened ? DataProducerState.Opened : DataProducerState.Stopped);
            if (opened) Opened?.Invoke(this, EventArgs.Empty);
            return opened;
        }

        public Task<bool> Open(IEndPoint endPoint, IDataDecoder decoder, IDataEncoder encoder)
        {
            EndPoint = endPoint;
            Decoder = decoder;
            Encoder = encoder;
            return Open();
        }

        /// <summary>
        /// Closing also stops any reconnection under way.
        /// </summary>
        public async Task<bool> Close()
        {
            _closeRequested = true;
            if (State == DataProducerState.Stopped) return true;
            SetState(DataProducerState.Stopping);
            bool closed;
            try
            {
                closed = await InnerClose();
            }
            catch (Exception ex)
            {
                OnExceptionCaught(ex);
                closed = false;
            }

            SetState(DataProducerState.Stopped);
            Closed?.Invoke(this, EventArgs.Empty);
            return closed;
        }

        public abstract Task Send(IEncodeData data);

        /// <summary>
        /// Prepares the transport before each open.
        /// </summary>
        protected abstract void InitializeConnector();

        /// <summary>
        /// Points the transport at <paramref name="endPoint"/> before each open.
        /// </summary>
        protected abstract void InitializeEndPoint(IEndPoint endPoint);

        protected abstract Task<bool> InnerOpen();

        protected abstract Task<bool> InnerClose();

        /// <summary>
        /// Bytes to write for <paramref name="data"/>: through the encoder when there is one,
        /// otherwise the value's own bytes.
        /// </summary>
        protected byte[] Encode(IEncodeData data)
        {
            return Encoder != null ? Encoder.EncodeToByte(data) : data?.ToBytes();
        }

        /// <summary>
        /// Decodes received bytes and raises DataReceived once per decoded value. Without a decoder
        /// the bytes are dropped.
        /// </summary>
        protected void OnBytesReceived(byte[] bytes)
        {
            if (Decoder == null || bytes == null) return;
            foreach (var data in Decoder.Decode(bytes))
            {
                DataReceived?.Invoke(this, new DataReceivedEventArgs(data));
            }
        }

        /// <summary>
        /// Called by the transport when an open link drops without Close. Raises Closed, then, with
        /// AutoReconnect, tries InnerOpen up to MaxReconnectTime times, a second apart.
        /// </summary>
        protected async void OnConnectionLost()
        {
            if (_closeRequested || State != DataProducerState.Opened) return;
            SetState(DataProducerState.Stopped);
            Closed?.Invoke(this, EventArgs.Empty);

            for (var attempt = 0; AutoReconnect && attempt < MaxReconnectTime && !_closeRequested; attempt++)
            {
                SetState(DataProducerState.Starting);
                bool opened;
                try
                {
                    opened = await InnerOpen();
                }
                catch (Exception ex)
                {
                    OnExceptionCaught(ex);
                    opened = false;
                }

                if (_closeRequested) break;
                if (opened)
                {
                    SetState(DataProducerState.Opened);
                    Opened?.Invoke(this, EventArgs.Empty);
                    return;
                }
                await Task.Delay(ReconnectDelayMilliseconds);
            }

            if (!_closeRequested) SetState(DataProducerState.Stopped);
        }

        protected void OnExceptionCaught(Exception exception)
        {
            ExceptionCaught?.Invoke(this, new IoExceptionEventArgs(exception));
        }

        protected void SetState(DataProducerState state)
        {
            var old = _state;
            if (old == state) return;
            _state = state;
            StateChanged?.Invoke(this, new DataProducerStateChangedEventArgs(old, state));
        }
    }
}
