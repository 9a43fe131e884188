/*
 * Sends sleep reports and their files to the mattress endpoints through a lazily created shared
 * client whose Instance and Init behave as in WifiPersonAPI. SubmitMattressData posts a report as
 * JSON and returns the server's UploadResp. SubmitMattressFile attaches files to the report
 * identified by reportId. Both await RestAPIHelper.ExecuteRestAPIAsync and write the result code
 * and raw response body to Trace before returning the response.
 */
using SolsaTor.Core.Report;
using SolsaTor.Core.Web;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace SolsaTor.EvveVo.Controller.Web
{
    public class EvveVoReportAPI
    {
        #region Instance

        private static EvveVoReportAPI _instance;

        public static EvveVoReportAPI Instance
        {
            get
            {
                if (_instance == null)
                {
                    Init(RestAPIHelper.URI_PROJECT);
                }
                return _instance;
            }
        }

        private EvveVoReportAPI()
        { }

        #endregion

        /// <summary>
        /// Mattress api url
        /// </summary>
        public string API_URL { get; private set; }

        /// <summary>
        /// Initialize mattress api
        /// </summary>
        /// <param name="apiURL">mattress api url</param>
        public static EvveVoReportAPI Init(string apiURL)
        {
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new EvveVoReportAPI()
                {
                    API_URL = apiURL
                };
            }
            return _instance;
        }

        #region Mattress API

        public async Task<WebAPIResponse<UploadResp>> SubmitMattressData(SleepReport sleepReport)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/submitMattressData");
            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-type", "application/json");
            request.AddJsonBody(sleepReport);
            var response = await RestAPIHelper.ExecuteRestAPIAsync<UploadResp>(client, request, "SubmitMattressData");
            // The whole report is serialized into the trace only when Code is not Success, so a
            // failed upload leaves its full payload in the log while a successful one logs just
            // the code and body.
            Trace.WriteLine($"[SubmitMattressData] code={response.Code}" +
                $", data={response.RestResponse.Content}" +
                $"{(response.Code != ErrorCode.Success ? ", " + JsonConvert.SerializeObject(sleepReport) : "")}");
            return response;
        }

        public async Task<WebAPIResponse<object>> SubmitMattressFile(long reportId, string file, string[] org_files)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/submitMattressFile");
            var request = new RestRequest(Method.POST);
            // This forces multipart encoding even when no file part is added, which happens when
            // file is empty and org_files is null or empty; reportId is then the only form field
            // sent.
            request.AlwaysMultipartFormData = true;
            request.AddHeader("Content-Type", "multipart/form-data");
            request.AddParameter("reportId", reportId);
            // A null or empty path adds no main file part, and the request still goes out.
            if (!string.IsNullOrEmpty(file))
                request.AddFile("file", file);
            if (org_files != null && org_files.Length > 0)
            {
                // Every entry goes under the same "orgFiles" field name, so three paths yield
                // three parts all named orgFiles, each read from its local path.
                foreach(string file_item in org_files)
                {
                    request.AddFile("orgFiles", file_item);
                }
            }
            var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "SubmitMattressFile");
            Trace.WriteLine($"[SubmitMattressFile] reportId={reportId}" +
                $", code={response.Code}" +
                $", data={response.RestResponse.Content}");
            return response;
        }
        #endregion
    }
}
