/*
 * Result of an upgrade frame: true when the device's status byte was 0.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Base.Data
{
    public class DecodeUpgradeData : IDecodeData
    {
        public bool IsSucceed { get; set; }
    }
}
