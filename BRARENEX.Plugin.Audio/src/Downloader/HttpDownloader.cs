/*
 * Streams an HTTP response body straight into a new file, using one client per call whose timeout
 * is the caller's seconds value.
 */
using System;
using System.IO;
using System.Net.Http;

using System.Threading.Tasks;

namespace BRARENEX.Plugin.Audio.Downloader
{
    public class HttpDownloader : DownloaderBase
    {
        protected override async Task InnerDownloadFileAsync(string fileUri, string filePath, int timeoutSeconds)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.Timeout = TimeSpan.FromSeconds(timeoutSeconds);
                using (Stream sourceStream = await httpClient.GetStreamAsync(fileUri))
                {
                    using (FileStream destinationStream = File.Create(filePath))
                    {
                        try
                        {
                            // Copying stream to stream avoids holding the whole body in memory.
                            await sourceStream.CopyToAsync(destinationStream);
                        }
                        catch
                        {
                            // A partial file would be taken as complete later, so remove it.
                            destinationStream.Dispose();
                            // The stream is disposed first because deleting a file that is still
                            // open can fail, and the rethrow passes the original error to the
                            // caller.
                            File.Delete(filePath);
                            throw;
                        }
                    }
                }
            }
        }
    }
}
