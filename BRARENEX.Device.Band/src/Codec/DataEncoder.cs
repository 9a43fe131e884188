/*
 * Inherits all encoding behaviour from DeviceDataEncoder and adds nothing.
 */
using BRARENEX.Device.Base.Codec;

namespace BRARENEX.Device.Band.Codec
{
    public class DataEncoder : DeviceDataEncoder
    {
        public DataEncoder()
        {
        }
    }
}
