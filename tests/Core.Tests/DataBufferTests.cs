/*
 * Exercises DataBuffer's split between looking and reading. Indexed Get and GetInt16 peek at
 * offsets from the read position without consuming anything. Get into an array, Skip and
 * GetRemaining move that position.
 */
using System;
using System.Linq;
using SelreLix.Core.Buffer;
using Xunit;

namespace Core.Tests
{
    public class DataBufferTests
    {
        [Fact]
        public void LookingLeavesBytesAndReadingConsumesThem()
        {
            var buffer = new DataBuffer();
            buffer.Put(new byte[] { 0xAA, 0x01, 0x02, 0x03 });

            Assert.Equal(0x01, buffer.Get(1));
            // Takes bytes 01 and 02 big-endian, giving 0x0102.
            Assert.Equal(0x0102, buffer.GetInt16(1));
            Assert.Equal(4, buffer.Remaining);

            var read = new byte[2];
            buffer.Get(read, 0, 2);
            Assert.Equal(new byte[] { 0xAA, 0x01 }, read);
            // After AA 01 are read, offset 0 names 0x02, the first unread byte.
            Assert.Equal(0x02, buffer.Get(0));

            // Skip never goes past the end, and GetRemaining takes everything left.
            buffer.Skip(1, false);
            Assert.Equal(new byte[] { 0x03 }, buffer.GetRemaining().ToArray());
            buffer.Skip(5, true);
            Assert.Equal(0, buffer.Remaining);
        }

        [Fact]
        public void UnreadBytesSurviveLaterPutsBeyondTheCapacity()
        {
            var buffer = new DataBuffer(16);
            buffer.Put(Enumerable.Range(0, 16).Select(i => (byte)i).ToArray());
            buffer.Skip(10, false);
            // The six unread bytes (10 to 15) plus thirty new ones make 36, more than the 16 given
            // to the constructor, and all 36 must come back in order.
            buffer.Put(Enumerable.Range(16, 30).Select(i => (byte)i).ToArray());

            Assert.Equal(Enumerable.Range(10, 36).Select(i => (byte)i), buffer.GetRemaining().ToArray());
        }

        [Fact]
        public void ReadingPastTheEndThrows()
        {
            var buffer = new DataBuffer();
            buffer.Put(new byte[] { 0x01 });

            Assert.Throws<ArgumentOutOfRangeException>(() => buffer.GetInt16(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => buffer.Get(new byte[2], 0, 2));
            // Failed reads consume nothing, so the single byte is still unread.
            Assert.Equal(1, buffer.Remaining);
        }
    }
}
