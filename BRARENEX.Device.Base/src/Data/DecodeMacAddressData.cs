/*
 * MAC address text decoded from a device frame, with NUL bytes removed.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class DecodeMacAddressData : IDecodeData
    {
        public string MacAddress { get; set; }
    }
}
