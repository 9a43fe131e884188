/*
 * Downloads a URL through Android's DownloadManager and polls the manager once a second until the
 * download ends. StartDownload runs the whole loop on the thread pool, hands each poll's byte
 * counts to the optional progress reporter and returns the last count read, which on success is
 * the total size.
 */
using Android.App;
using Android.Database;
using Android.Net;
using Android.Util;
using SelreLix.Core.Net;
using Java.Interop;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;
using DownloadManager = Android.App.DownloadManager;

namespace SelreLix.Droid.Net
{
    public class DownloadService : IDownloadService
    {
        public long TotalBytes { get; private set; } = 0;
        public long BytesReceived { get; private set; } = 0;
        /// <summary>
        /// Float division, so 512 of 2048 bytes gives 0.25: a fraction from 0 to 1, not a
        /// percentage.
        /// </summary>
        public float PercentComplete { get => (float)this.BytesReceived / (float)TotalBytes; }
        public string Filename { get; private set; }
        public bool IsFinished { get => BytesReceived == TotalBytes; }

        public event EventHandler PercentCompleteChanged;

        public async Task<long> StartDownload(string urlToDownload, string file, IProgress<DownloadBytesProgress> progressReporter, bool overwrite, string directory = "")
        {
            long bytesReceived = 0;
            await Task.Run(async () =>
            {
                bool completed = false;
                var downloadManager = (DownloadManager)Platform.CurrentActivity.GetSystemService(Android.Content.Context.DownloadService);
                DownloadManager.Request request = new DownloadManager.Request(Android.Net.Uri.Parse(urlToDownload));
                FileInfo fileInfo = new FileInfo(file);
                // Only the file name part of file is used; its folder is dropped and the file goes
                // into directory on shared external storage.
                request.SetDestinationInExternalPublicDir(directory, fileInfo.Name);
                // Any name containing ".apk" anywhere tags the download with the Android package
                // MIME type.
                if (fileInfo.Name.Contains(".apk"))
                {
                    request.SetMimeType("application/vnd.android.package.archive");
                }
                DownloadManager.Query query = new DownloadManager.Query();
                // Enqueue returns the id that each poll below filters on.
                long id = downloadManager.Enqueue(request);
                while (!completed)
                {
                    // A null cursor reads nothing and the loop keeps polling.
                    ICursor cursor = downloadManager.InvokeQuery(query.SetFilterById(id));
                    if (cursor != null)
                    {
                        if (cursor.MoveToFirst())
                        {
                            bytesReceived = cursor.GetInt(cursor.GetColumnIndex(DownloadManager.ColumnBytesDownloadedSoFar));
                            var bytesTotal = cursor.GetInt(cursor.GetColumnIndex(DownloadManager.ColumnTotalSizeBytes));
                            if (progressReporter != null)
                            {
                                // The progress entry carries the URL in its Filename slot, not the
                                // name of the file on disk.
                                var args = new DownloadBytesProgress(urlToDownload, bytesReceived, bytesTotal);
                                progressReporter.Report(args);
                            }

                            var downloadStatus = (DownloadStatus)cursor.GetInt(cursor.GetColumnIndex(DownloadManager.ColumnStatus));
                            // Any status other than successful or failed, such as pending, running
                            // or paused, leaves completed false so polling goes on.
                            if (downloadStatus == DownloadStatus.Successful)
                            {
                                // Returning the total on success means the result equals the file
                                // size even when the last poll read fewer bytes.
                                bytesReceived = bytesTotal;
                                completed = true;
                            }
                            else if (downloadStatus == DownloadStatus.Failed)
                            {
                                // On failure the loop ends and the returned value is whatever byte
                                // count the last poll read.
                                completed = true;
                            }
                        }
                        else
                        {
                            // No row for the id means the manager no longer knows the download, so
                            // polling stops.
                            completed = true;
                        }
                        cursor.Close();
                    }
                    // The delay also runs after the last poll, so StartDownload returns about a
                    // second after the download ends.
                    await Task.Delay(1000);
                }
            });
            return bytesReceived;
        }
    }
}
