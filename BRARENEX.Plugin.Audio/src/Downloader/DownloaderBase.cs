/*
 * Downloads files through a shared template: the public method first prepares the target path,
 * then hands the transfer to a subclass and traces completion. When the file already exists and
 * overwriting is off, it returns without downloading and without any error.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace BRARENEX.Plugin.Audio.Downloader
{
    public abstract class DownloaderBase : Interface.IDownloader
    {
        public async Task DownloadFileAsync(string fileUri, string filePath, int timeoutSeconds = 100, bool isOverwrite = false)
        {
            if (!CheckFile(filePath, isOverwrite))
            {
                return;
            }
            await InnerDownloadFileAsync(fileUri, filePath, timeoutSeconds);
            System.Diagnostics.Trace.WriteLine($"Download {fileUri} completed.");
        }
        protected abstract Task InnerDownloadFileAsync(string fileUri, string filePath, int timeoutSeconds);
        /// <summary>
        /// Returns false only for an existing file with overwrite off. Otherwise it deletes any old
        /// file and creates the parent directory, so the subclass can create the file directly.
        /// </summary>
        private bool CheckFile(string filePath, bool isOverwrite)
        {
            if (!isOverwrite && File.Exists(filePath))
            {
                return false;
            }
            else
            {
                if (isOverwrite)
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                var dir = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return true;
            }
        }
    }
}
