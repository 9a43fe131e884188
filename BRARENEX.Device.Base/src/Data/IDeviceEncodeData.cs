/*
 * Outgoing data that DeviceDataEncoder frames, with DataType written at byte 4.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public interface IDeviceEncodeData : IEncodeData
    {
        byte DataType { get; }
    }
}
