namespace SelreLix.Core.Codec
{
    /// <summary>
    /// Turns a value to send into the bytes written to the connection.
    /// </summary>
    public interface IDataEncoder
    {
        byte[] EncodeToByte(IEncodeData data);
    }
}
