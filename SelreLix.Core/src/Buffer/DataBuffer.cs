using System;

namespace SelreLix.Core.Buffer
{
    /// <summary>
    /// Growable byte queue for stream decoding. Put appends at the end; reads start at the read
    /// position. Get(index) and GetInt16(index) only look, relative to the read position; Get(dst,
    /// ...), GetRemaining and Skip consume.
    /// </summary>
    public class DataBuffer
    {
        private byte[] _data;
        private int _position;
        private int _limit;

        public DataBuffer(int capacity = 1024)
        {
            _data = new byte[Math.Max(capacity, 16)];
        }

        /// <summary>
        /// Bytes not yet consumed.
        /// </summary>
        public int Remaining => _limit - _position;

        public void Put(byte[] data)
        {
            var count = data.Length;
            if (count == 0) return;
            if (_limit + count > _data.Length)
            {
                // Consumed bytes are dropped first; the array grows only if that is not enough.
                Compact();
                if (_limit + count > _data.Length)
                {
                    var grown = new byte[Math.Max(_data.Length * 2, _limit + count)];
                    Array.Copy(_data, 0, grown, 0, _limit);
                    _data = grown;
                }
            }
            Array.Copy(data, 0, _data, _limit, count);
            _limit += count;
        }

        /// <summary>
        /// The byte <paramref name="index"/> places after the read position, without consuming it.
        /// </summary>
        public byte Get(int index)
        {
            CheckAvailable(index, 1);
            return _data[_position + index];
        }

        /// <summary>
        /// Big-endian 16-bit value at <paramref name="index"/> places after the read position,
        /// without consuming it: bytes 0x01 0x02 give 0x0102.
        /// </summary>
        public short GetInt16(int index)
        {
            CheckAvailable(index, 2);
            return (short)(_data[_position + index] << 8 | _data[_position + index + 1]);
        }

        /// <summary>
        /// Copies <paramref name="count"/> bytes into <paramref name="dst"/> and consumes them.
        /// </summary>
        public void Get(byte[] dst, int offset, int count)
        {
            CheckAvailable(0, count);
            Array.Copy(_data, _position, dst, offset, count);
            _position += count;
        }

        /// <summary>
        /// Consumes everything left and returns it. The segment shares the buffer's array, so read
        /// it before the next Put.
        /// </summary>
        public ArraySegment<byte> GetRemaining()
        {
            var segment = new ArraySegment<byte>(_data, _position, Remaining);
            _position = _limit;
            return segment;
        }

        /// <summary>
        /// Consumes up to <paramref name="count"/> bytes (never more than remain). With
        /// <paramref name="discard"/> the consumed bytes are also released from the array at once.
        /// </summary>
        public void Skip(int count, bool discard)
        {
            _position += Math.Max(0, Math.Min(count, Remaining));
            if (discard) Compact();
        }

        private void Compact()
        {
            if (_position == 0) return;
            var remaining = Remaining;
            Array.Copy(_data, _position, _data, 0, remaining);
            _position = 0;
            _limit = remaining;
        }

        private void CheckAvailable(int index, int count)
        {
            if (index < 0 || count < 0 || index + count > Remaining)
                throw new ArgumentOutOfRangeException(nameof(index), $"only {Remaining} bytes remain, {index + count} needed.");
        }
    }
}
