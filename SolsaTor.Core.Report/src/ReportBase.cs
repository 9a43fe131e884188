/*
 * Common columns for stored reports: a local autoincrement key, the server's report id (zero until
 * accepted), and the recorded time span.
 */
using System;
using SolsaTor.Core.DAL;
using SQLite;

namespace SolsaTor.Core.Report
{
    /// <summary>
    /// 报告基类
    /// </summary>
    public class ReportBase
    {
        [PrimaryKey, AutoIncrement]
        public long Id { get; set; }
        /// <summary>
        /// 同步id
        /// </summary>
        public long ReportId { get; set; }

        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
    }
}
