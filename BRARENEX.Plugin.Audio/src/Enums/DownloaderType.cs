/*
 * Chooses which downloader fetches audio files; HTTP is the default.
 */
namespace BRARENEX.Plugin.Audio.Enums
{
    public enum DownloaderType
    {
        HttpDownloader,
        PlatformDownloader,
    }
}
