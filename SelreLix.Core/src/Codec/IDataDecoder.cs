using System.Collections.Generic;

namespace SelreLix.Core.Codec
{
    /// <summary>
    /// Turns the byte stream of a connection into decoded values. Bytes may arrive in any pieces;
    /// incomplete frames are kept until the rest arrives.
    /// </summary>
    public interface IDataDecoder
    {
        /// <summary>
        /// Adds the received bytes and returns every value that can now be decoded, in order.
        /// </summary>
        List<IDecodeData> Decode(byte[] data);
    }
}
