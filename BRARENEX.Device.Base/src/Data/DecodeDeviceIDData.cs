/*
 * Device ID decoded from a device frame, kept as its raw 12 bytes.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class DecodeDeviceIDData : IDecodeData
    {
        public byte[] UID { get; set; }
    }
}
