using System.Collections.Generic;
using SelreLix.Core.Buffer;

namespace SelreLix.Core.Codec
{
    /// <summary>
    /// Keeps received bytes in a <see cref="DataBuffer"/> and lets the subclass take one frame at a
    /// time from it.
    /// </summary>
    public abstract class DataDecoderBase : IDataDecoder
    {
        private readonly DataBuffer _buffer = new DataBuffer();

        /// <summary>
        /// Bytes a frame starts with; null or empty means frames have no header.
        /// </summary>
        protected byte[] BYTE_HEADER;

        /// <summary>
        /// Fewest bytes, header included, worth trying to decode.
        /// </summary>
        protected int MinDecodableLength { get; set; }

        /// <summary>
        /// Decode is called again as long as it consumes bytes, so several frames in one read all
        /// come out; it stops when a call leaves the buffer unchanged, which means the next frame
        /// is not complete yet.
        /// </summary>
        public List<IDecodeData> Decode(byte[] data)
        {
            var results = new List<IDecodeData>();
            lock (_buffer)
            {
                if (data != null) _buffer.Put(data);
                while (_buffer.Remaining > 0)
                {
                    var before = _buffer.Remaining;
                    var decoded = Decode(_buffer);
                    if (decoded != null) results.Add(decoded);
                    if (_buffer.Remaining == before) break;
                }
            }
            return results;
        }

        /// <summary>
        /// Takes at most one frame from the buffer. Returns null when nothing could be decoded;
        /// bytes that were not consumed stay for the next call.
        /// </summary>
        protected abstract IDecodeData Decode(DataBuffer buffer);

        /// <summary>
        /// Drops bytes until the buffer starts with <paramref name="header"/>; true when it does and
        /// at least MinDecodableLength bytes are there. A header cut off at the end of the buffer
        /// is kept.
        /// </summary>
        protected bool CheckHeader(DataBuffer buffer, byte[] header)
        {
            var headerLength = header?.Length ?? 0;
            while (buffer.Remaining >= headerLength)
            {
                var found = true;
                for (var i = 0; i < headerLength; i++)
                {
                    if (buffer.Get(i) != header[i])
                    {
                        found = false;
                        break;
                    }
                }

                if (found) return buffer.Remaining >= MinDecodableLength;
                buffer.Skip(1, false);
            }
            return false;
        }
    }
}
