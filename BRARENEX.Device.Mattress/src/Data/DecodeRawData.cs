/*
 * Pairs a raw byte array with a list of integer values that the constructor creates empty.
 */
using System.Collections.Generic;
using SelreLix.Core.Codec;

namespace BRARENEX.Device.Mattress.Data;

public class DecodeRawData:IDecodeData
{
    public List<int> DataCollection { get; set; }
    public byte[] RawData { get; set; }

    public DecodeRawData()
    {
        DataCollection=new List<int>();
    }
}
