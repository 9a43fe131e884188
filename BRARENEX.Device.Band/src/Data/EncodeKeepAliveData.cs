/*
 * Returns the fixed four-byte keep-alive packet as a new array on every call.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Band.Data
{
    public class EncodeKeepAliveData : IEncodeData
    {
        public byte[] ToBytes() => new byte[] { 0xAA, 0x2A, 0x01, 0x01 };
    }
}
