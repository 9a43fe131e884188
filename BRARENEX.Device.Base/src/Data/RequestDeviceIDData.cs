/*
 * Device ID request: the null payload makes the encoder emit a bare seven-byte frame, AA BB 00 07
 * 19 00 0F.
 */
using BRARENEX.Device.Base.Enums;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class RequestDeviceIDData : IDeviceEncodeData
    {
        public byte DataType => (byte)DeviceDataType.DeviceID;

        public byte[] ToBytes()
        {
            return null;
        }
    }
}
