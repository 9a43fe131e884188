namespace SolsaTor.Core.Audio
{
    /// <summary>
    /// Other covers Windows, Mac OS and Linux.
    /// </summary>
    public enum OSType
    {
        /// <summary>
        /// Window OS, Mac OS, Linux 
        /// </summary>
        Other,
        /// <summary>
        /// Android OS
        /// </summary>
        Android,
        /// <summary>
        /// iOS
        /// </summary>
        iOS
    }
}
