using System;
using System.Threading.Tasks;

namespace SelreLix.Core.Net
{
    /// <summary>
    /// Downloads a file through the platform's download manager, reporting progress.
    /// </summary>
    public interface IDownloadService
    {
        long TotalBytes { get; }

        long BytesReceived { get; }

        float PercentComplete { get; }

        string Filename { get; }

        bool IsFinished { get; }

        event EventHandler PercentCompleteChanged;

        /// <summary>
        /// Downloads <paramref name="urlToDownload"/> to the file name of <paramref name="file"/>
        /// in <paramref name="directory"/>; returns the bytes received.
        /// </summary>
        Task<long> StartDownload(string urlToDownload, string file, IProgress<DownloadBytesProgress> progressReporter, bool overwrite, string directory = "");
    }

    /// <summary>
    /// Progress of one download.
    /// </summary>
    public class DownloadBytesProgress
    {
        public DownloadBytesProgress(string fileName, long bytesReceived, long totalBytes)
        {
            Filename = fileName;
            BytesReceived = bytesReceived;
            TotalBytes = totalBytes;
        }

        public string Filename { get; }

        public long BytesReceived { get; }

        public long TotalBytes { get; }
    }
}
