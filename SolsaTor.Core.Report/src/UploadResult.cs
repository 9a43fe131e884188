/*
 * Carries the server id returned for a submitted report, and collects every response of a batch
 * upload together with the batch error message.
 */
using System.Collections.Generic;
using SolsaTor.Core.Web;

namespace SolsaTor.Core.Report
{
    public class UploadResp
    {
        public long report_id { get; set; }
    }

    public class UploadResult<T>
    {
        public string ErrorMessage { get; set; }
        public List<WebAPIResponse<T>> ResponseCollection { get; set; }
        public UploadResult()
        {
            ResponseCollection = new List<WebAPIResponse<T>>();
        }
    }
}
