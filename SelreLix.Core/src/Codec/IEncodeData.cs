namespace SelreLix.Core.Codec
{
    /// <summary>
    /// A value that can be sent: ToBytes gives its payload, which an encoder may frame.
    /// </summary>
    public interface IEncodeData
    {
        byte[] ToBytes();
    }
}
