/*
 * Resolves storage folders and does simple file copies. ShareFolder looks for a removable card
 * only while primary external storage is mounted. It first scans /proc/mounts for a /storage/ path
 * on an sd line, then takes the second of the app's external files directories, and gives null
 * when neither finds one. DownloadFolder also requires the mounted state, while SDCardFolder and
 * GetLocalFilePath do not check it.
 */
using Android.App;
using Android.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SelreLix.Core.IO.File;
using Environment = Android.OS.Environment;

namespace SelreLix.Droid.IO.File
{
    public class FileService : IFileService
    {
        public string SDCardFolder => Environment.ExternalStorageDirectory.AbsolutePath;

        public string ShareFolder
        {
            get
            {
                var state = Environment.ExternalStorageState;
                if (state == Environment.MediaMounted)
                {
                    string SDCardRoot = GetExternalSdCardPath();
                    if (string.IsNullOrWhiteSpace(SDCardRoot))
                    {
                        // The fallback runs only when the mount scan found nothing.
                        SDCardRoot = GetExternalSdCardPathEx();
                    }
                    if (!string.IsNullOrWhiteSpace(SDCardRoot))
                        return SDCardRoot;
                }
                return null;
            }
        }

        public string DownloadFolder
        {
            get
            {
                var state = Environment.ExternalStorageState;
                if (state == Environment.MediaMounted)
                {
                    return Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads).AbsolutePath;
                }
                return null;
            }
        }


        /// <summary>
        /// Overwrites destPath. Returns false only when copying throws; a missing source copies
        /// nothing and still returns true.
        /// </summary>
        public bool Copy(string originalPath, string destPath)
        {
            try
            {
                if (System.IO.File.Exists(originalPath))
                {
                    System.IO.File.Copy(originalPath, destPath, true);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public string GetLocalFilePath(string filename)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            // Path.Combine returns filename unchanged when it is an absolute path.
            return Path.Combine(path, filename);
        }


        private static string GetExternalSdCardPath()
        {
            string result = ReadProcMounts();
            string sdCardPath = ParseProcMounts(result);
            if (!string.IsNullOrWhiteSpace(sdCardPath))
            {
                return sdCardPath;
            }
            else
                return string.Empty;
        }

        private static string ReadProcMounts()
        {
            Log.Info("ExternalSDStorageHelper", "Attempting to read '/proc/mounts' to see if there's an external SD card reference");
            try
            {
                var result = System.IO.File.ReadAllText("/proc/mounts");
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("ExternalSDStorageHelper", $"Exception: {ex}\r\nMessage: {ex.Message}\r\nStack Trace: {ex.StackTrace}");
            }

            // A read failure is logged and treated as no card found.
            return string.Empty;
        }

        private static string ParseProcMounts(string procMounts)
        {
            string sdCardPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(procMounts))
            {
                // Splitting on both \n and \r leaves empty entries for CRLF text, but the next
                // filter drops them because they lack storage.
                List<string> mounts = procMounts.Split('\n', '\r').ToList();
                mounts.RemoveAll(s => s.IndexOf("storage", StringComparison.OrdinalIgnoreCase) < 0);
                // Only the first remaining line containing sd, in any case, is used; for example,
                // /dev/block/vold/179:65 /storage/sdcard1 vfat rw 0 0.
                var possibleSDCards = mounts.FirstOrDefault(s => s.IndexOf("sd", StringComparison.OrdinalIgnoreCase) >= 0);
                if (!string.IsNullOrWhiteSpace(possibleSDCards))
                {
                    var foundCardLine = possibleSDCards.Split(' ');
                    // Fields are space-separated, and the first one containing /storage/ is taken,
                    // which here gives /storage/sdcard1.
                    sdCardPath = foundCardLine.FirstOrDefault(s => s.IndexOf("/storage/", StringComparison.OrdinalIgnoreCase) >= 0);
                    return !string.IsNullOrWhiteSpace(sdCardPath) ? $"{sdCardPath}" : string.Empty;
                }
            }
            return sdCardPath;
        }


        private static string GetExternalSdCardPathEx()
        {
            Java.IO.File[] appDirs = Application.Context.GetExternalFilesDirs(null);
            // Paths will typically look like this:
            // /storage/sdcard1/Android/data/com.xamarin.flashlight/files/
            // /storage/emulated/0/Android/data/com.xamarin.flashlight/files/
            if (appDirs.Any())
            {
                // The first entry is the primary storage's directory, so only a second entry is
                // taken as the card's. A single entry gives an empty string.
                string sdCardPath = appDirs.Length > 1 ? appDirs[1].AbsolutePath : string.Empty;
                return sdCardPath;
            }
            return string.Empty;
        }
    }
}
