namespace SelreLix.Core.Services
{
    /// <summary>
    /// Offers an app update: shows the description, downloads the package from
    /// <paramref name="urlToDownload"/> into <paramref name="file"/> and installs it.
    /// </summary>
    public interface IUpgradeService
    {
        void Upgrade(string urlToDownload, string file, int versionCode, string versionName, string description, bool forcedUpdate = false);
    }
}
