/*
 * Adapts the generic report uploader to bracelet reports. The base class reaches storage through
 * the shared bracelet database context, while the two overrides forward a report's data and its
 * file paths to the DXYAPI client and return its responses unchanged.
 */
using SolsaTor.Core.Report;
using SolsaTor.Core.Web;
using System.Threading.Tasks;
using SolsaTor.HC.CYRALIN.Common.DAL;
using SolsaTor.CYRALIN.Controller;
using SolsaTor.Core.DAL;

namespace SolsaTor.HC.CYRALIN.Common.Report
{
    public class BraceletReportUploader: ReportUploaderBase<BraceletReport>
    {
        #region singleton
        static BraceletReportUploader _instance;

        public static BraceletReportUploader Instance => _instance ??= new BraceletReportUploader();

        /// <summary>
        /// Public, so callers can create further instances besides Instance.
        /// </summary>
        public BraceletReportUploader() { }
        #endregion

        /// <summary>
        /// This property returns the singleton context on each access, so every uploader instance
        /// shares one database.
        /// </summary>
        protected override IAsyncDbContext _dbContext => BraceletReportDbContext.Instance;

        protected override async Task<WebAPIResponse<UploadResp>> SubmitDataAsync(BraceletReport report) 
        {
            var response = await DXYAPI.Instance.SubmitBraceletData(report);

            return response;
        }

        protected override async Task<WebAPIResponse<object>> SubmitFilesAsync(long reportId, string[] files)
        {
            // reportId ties the files to their report; the second argument is always null here.
            var response = await DXYAPI.Instance.SubmitBraceletFile(reportId, null, files);

            return response;
        }


    }
}
