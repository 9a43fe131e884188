using System.Linq;

namespace Core.Tests
{
    static class Frames
    {
        /// <summary>
        /// Appends the device checksum: the XOR of every byte before it.
        /// </summary>
        public static byte[] WithChecksum(params byte[] body)
        {
            return body.Concat(new[] { body.Aggregate((byte)0, (x, b) => (byte)(x ^ b)) }).ToArray();
        }

        /// <summary>
        /// Physiology frame AA 55 of <paramref name="length"/> bytes with the given bytes set.
        /// </summary>
        public static byte[] Physiology(int length, params (int Index, byte Value)[] fields)
        {
            var body = new byte[length - 1];
            body[0] = 0xAA;
            body[1] = 0x55;
            foreach (var (index, value) in fields) body[index] = value;
            return WithChecksum(body);
        }

        /// <summary>
        /// Device frame: AA BB, big-endian whole length, data type, reserved 0, payload, checksum.
        /// </summary>
        public static byte[] Device(byte dataType, params byte[] payload)
        {
            var length = 7 + payload.Length;
            return WithChecksum(new byte[] { 0xAA, 0xBB, (byte)(length >> 8), (byte)length, dataType, 0x00 }.Concat(payload).ToArray());
        }
    }
}
