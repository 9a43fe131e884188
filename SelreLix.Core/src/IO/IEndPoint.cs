namespace SelreLix.Core.IO
{
    /// <summary>
    /// Address of a device a data producer can connect to.
    /// </summary>
    public interface IEndPoint
    {
        /// <summary>
        /// Name the device advertises.
        /// </summary>
        string Name { get; }
    }
}
