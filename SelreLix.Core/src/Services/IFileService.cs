namespace SelreLix.Core.Services
{
    public interface IFileService
    {
        /// <summary>
        /// App folder on shared storage, or an empty string when shared storage is unavailable.
        /// </summary>
        string PublicAppDataDirectory { get; }
    }
}
