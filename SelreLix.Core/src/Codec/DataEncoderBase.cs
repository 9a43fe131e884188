namespace SelreLix.Core.Codec
{
    /// <summary>
    /// Encoder that sends a value's own bytes; device encoders override EncodeToByte to add their
    /// framing. Null gives null.
    /// </summary>
    public abstract class DataEncoderBase : IDataEncoder
    {
        public virtual byte[] EncodeToByte(IEncodeData data)
        {
            return data?.ToBytes();
        }
    }
}
