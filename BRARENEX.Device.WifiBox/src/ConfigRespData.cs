/*
 * Carries a decoded device reply: its raw text and whether it reported success.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.WifiBox
{
    public class ConfigRespData : IDecodeData
    {
        public bool Succeed { get; set; }

        public string Message { get; set; }
    }
}
