namespace SelreLix.Core.Codec
{
    /// <summary>
    /// Marker for a value a decoder produced from received bytes.
    /// </summary>
    public interface IDecodeData
    {
    }
}
