/*
 * Decoded shake reply that carries only a validity flag.
 */
using SelreLix.Core.Codec;
namespace BRARENEX.Device.Mattress.Data;

public class DecodeShakeData:IDecodeData
{
    public bool IsValid { get; set; }
}
