/*
 * Downloads one URI to a local path, with a timeout in seconds and an overwrite choice.
 */
using System.Threading.Tasks;

namespace BRARENEX.Plugin.Audio.Interface
{
    public interface IDownloader
    {
        Task DownloadFileAsync(string fileUri, string filePath, int timeoutSeconds = 100, bool isOverwrite = false);
    }
}
