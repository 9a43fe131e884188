/*
 * Event published on the event bus after each raw-file submission attempt, carrying the server
 * response or the caught exception.
 */
using SelreLix.Core.Events;
using SolsaTor.Core.Web;

namespace SolsaTor.Core.Report
{
    /// <summary>
    /// 上传原始报告文件
    /// </summary>
    public class UploadOriginalReportEvent : EventBase
    {
        public WebAPIResponse<object> Response { get; set; }

        public UploadOriginalReportEvent(WebAPIResponse<object> response)
        {
            Response = response;
        }
    }
}
