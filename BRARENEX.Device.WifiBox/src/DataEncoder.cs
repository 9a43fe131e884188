/*
 * Encodes ConfigData through its own text format and passes every other type to the base encoder.
 */
using SelreLix.Core.Codec;

namespace BRARENEX.Device.WifiBox
{
    public class DataEncoder : DataEncoderBase
    {
        public override byte[] EncodeToByte(IEncodeData data)
        {
            if (data is ConfigData cfg)
                return cfg.ToBytes();

            return base.EncodeToByte(data);
        }
    }
}
