/*
 * Writes and reads plain-text logs under the public app-data directory. Each level has its own
 * folder, "Log/<level>", holding one file per local day. Every entry begins with a header line
 * built from the level, so GetLogs can split a file's text back into separate entries. If the file
 * service, the directory path or a file operation is unavailable, the methods fail quietly.
 * Writers return an empty string, readers return null, and DeleteLogs returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SelreLix.Core.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace SelreLix.Droid.Services
{
    public class LogService : ILogService
    {
        protected IFileService _fileService;

        public LogService()
        {
            // The file service is fetched once. If it is null, every later read, write and delete
            // returns early.
            _fileService = DependencyService.Get<IFileService>(DependencyFetchTarget.GlobalInstance);
        }

        public string WriteDebug(string debugMessage)
        {
            return WriteCommonLog(LogLevel.Debug, debugMessage);
        }

        public string WriteInfo(string info)
        {
            return WriteCommonLog(LogLevel.Info, info);
        }

        public string WriteWarn(string warn)
        {
            return WriteCommonLog(LogLevel.Warn, warn);
        }

        /// <summary>
        /// The handler name and each message and stack trace in the inner-exception chain are
        /// written under an Error header.
        /// </summary>
        public string WriteError(Exception ex, string handler = "")
        {
            var sb = CreateMessage(LogLevel.Error);
            sb.AppendLine($"Handled by {handler}");
            AppendException(sb, ex);
            sb.AppendLine();
            return WriteLog(LogLevel.Error, sb.ToString());
        }

        public IEnumerable<string> GetLogs(LogLevel logLevel)
        {
            // A null result means logging is unavailable or no folder exists for this level; an
            // existing but empty folder gives an empty list.
            if (_fileService == null) return null;
            var publicAppDataDirectory = _fileService.PublicAppDataDirectory;
            if (string.IsNullOrEmpty(publicAppDataDirectory)) return null;
            var targetFolder = System.IO.Path.Combine(publicAppDataDirectory, "Log", logLevel.ToString());
            if (!Directory.Exists(targetFolder)) return null;
            var results = new List<string>();
            var header = this.GetHeader(logLevel);
            var sb = new StringBuilder();
            var directory = new DirectoryInfo(targetFolder);
            foreach (var file in directory.GetFiles("*.txt"))
            {
                try
                {
                    using (var sr = file.OpenText())
                    {
                        // Splitting with RemoveEmptyEntries drops the blank line that ends each
                        // entry, so one is appended again before an entry is added.
                        var strings = sr.ReadToEnd().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var s in strings)
                        {
                            // A line holding the level header closes the entry built so far. For
                            // example, a file with two Error entries yields two strings, each
                            // starting at its header.
                            if (s.Contains(header))
                            {
                                if (sb.Length > 0)
                                {
                                    sb.AppendLine();
                                    results.Add(sb.ToString());
                                }
                                sb = new StringBuilder();
                            }
                            sb.AppendLine(s);
                        }

                        // The last entry of each file is flushed here, so no entry carries over
                        // into the next file.
                        if (sb.Length > 0)
                        {
                            sb.AppendLine();
                            results.Add(sb.ToString());
                            sb = new StringBuilder();
                        }
                    }
                }
                catch (Exception)
                {
                    // skip
                }
            }

            return results;
        }

        public bool DeleteLogs(LogLevel logLevel)
        {
            if (_fileService == null) return false;
            var publicAppDataDirectory = _fileService.PublicAppDataDirectory;
            if (string.IsNullOrEmpty(publicAppDataDirectory)) return false;
            var targetFolder = System.IO.Path.Combine(publicAppDataDirectory, "Log", logLevel.ToString());
            // A missing folder is treated as nothing to delete, so this case reports success.
            if (!Directory.Exists(targetFolder)) return true;
            try
            {
                var directory = new DirectoryInfo(targetFolder);
                foreach (var file in directory.GetFiles("*.txt"))
                {
                    file.Delete();
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        protected string WriteCommonLog(LogLevel logLevel, string message)
        {
            var sb = CreateMessage(logLevel);
            sb.AppendLine(message);
            sb.AppendLine();
            return WriteLog(logLevel, sb.ToString());
        }

        /// <summary>
        /// The method recurses through InnerException until it reaches null, writing the outermost
        /// exception first.
        /// </summary>
        private static void AppendException(StringBuilder sb, Exception ex)
        {
            if (ex != null)
            {
                sb.AppendLine("---------- Message ----------");
                sb.AppendLine(ex.Message);
                sb.AppendLine("---------- StackTrace ----------");
                sb.AppendLine(ex.StackTrace);
                AppendException(sb, ex.InnerException);
            }
        }

        protected StringBuilder CreateMessage(LogLevel logLevel)
        {
            var sb = new StringBuilder();
            sb.AppendLine(this.GetHeader(logLevel));
            // DateTime.Now is local time, matching the local date used in the file name.
            sb.AppendLine("Time : " + DateTime.Now);
            sb.AppendLine("App Build: " + VersionTracking.CurrentBuild + ", App Version: " + VersionTracking.CurrentVersion);
            sb.AppendLine($"Platform: {DeviceInfo.Platform}, OS Version: {DeviceInfo.VersionString}");
            sb.AppendLine("Device Model: " + DeviceInfo.Model + ", Name: " + DeviceInfo.Name);
            return sb;
        }

        /// <summary>
        /// Returns the text that was written, or an empty string when the message is empty or the
        /// folder or file cannot be written.
        /// </summary>
        public string WriteLog(LogLevel logLevel, string message)
        {
            if (string.IsNullOrEmpty(message)) return string.Empty;
            if (_fileService == null) return string.Empty;
            var publicAppDataDirectory = _fileService.PublicAppDataDirectory;
            if (string.IsNullOrEmpty(publicAppDataDirectory)) return string.Empty;
            var targetFolder = System.IO.Path.Combine(publicAppDataDirectory, "Log", logLevel.ToString());
            if (!Directory.Exists(targetFolder))
            {
                try
                {
                    Directory.CreateDirectory(targetFolder);
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }

            try
            {
                // Entries from one local day share a file, so an entry written on the 5th of March
                // 2024 goes to "20240305.txt".
                var path = System.IO.Path.Combine(targetFolder, $"{DateTime.Now:yyyyMMdd}.txt");
                File.AppendAllText(path, message, Encoding.UTF8);
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return message;
        }

        protected string GetHeader(LogLevel level)
        {
            return $"---------- {level} ----------";
        }
    }
}
