/*
 * Contract for sending one report type to the server: a single report, every pending report, or
 * only their raw files, with a busy flag.
 */
using System;
using System.Threading.Tasks;
using SolsaTor.Core.Web;

namespace SolsaTor.Core.Report
{
    public interface IReportUploader<T> where T:ReportBase
    {
        TimeSpan DeleteReportTime { get; }
        bool IsUploadingCachedReports { get; }

        Task<WebAPIResponse<UploadResp>> UploadReportAsync(T report);
        Task<UploadResult<UploadResp>> UploadReportsAsync();
        Task<UploadResult<object>> UploadOriginalReportsAsync();
    }
}
