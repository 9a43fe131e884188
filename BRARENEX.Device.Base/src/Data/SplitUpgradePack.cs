/*
 * Upgrade chunk sent as is, because it is not an IDeviceEncodeData and so gets no frame.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class SplitUpgradePack : IEncodeData
    {
        public byte[] Pack { get; set; }

        public byte[] ToBytes()
        {
            return Pack;
        }
    }
}
