using System;
using System.Collections.Generic;

namespace SelreLix.Core.Services
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
    }

    /// <summary>
    /// Writes log entries into daily text files, one folder per level. Each Write returns the text
    /// written, or an empty string when nothing was written.
    /// </summary>
    public interface ILogService
    {
        string WriteDebug(string debugMessage);

        string WriteInfo(string info);

        string WriteWarn(string warn);

        string WriteError(Exception ex, string handler = "");

        string WriteLog(LogLevel logLevel, string message);

        /// <summary>
        /// Entries of one level; null when there is no log folder for it.
        /// </summary>
        IEnumerable<string> GetLogs(LogLevel logLevel);

        bool DeleteLogs(LogLevel logLevel);
    }
}
