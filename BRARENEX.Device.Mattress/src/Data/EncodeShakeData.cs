/*
 * Encodes the shake switch as a single byte: 1 when IsOpen is true, otherwise 0.
 */
using System;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Mattress.Data;

public class EncodeShakeData:IEncodeData
{
    public bool IsOpen { get; set; }
    public byte[] ToBytes()
    {
        return new byte[]
        {
            Convert.ToByte(this.IsOpen)
        };
    }
}
