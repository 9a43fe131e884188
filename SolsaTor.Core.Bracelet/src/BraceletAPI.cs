/*
 * Wraps the server's bracelet endpoints behind one shared object that stores the path segment
 * placed between the HTTPS base and each endpoint. Each call builds a new RestSharp client for its
 * full URL, adds its form or query parameters, and hands the request to
 * RestAPIHelper.ExecuteRestAPIAsync along with a label naming the operation. Calling Init first
 * sets that path segment; otherwise the first use of Instance sets it to
 * RestAPIHelper.URI_PROJECT.
 */
using SolsaTor.Core.Device;
using SolsaTor.Core.Web;
using System;
using System.Threading.Tasks;

namespace SolsaTor.Core.Bracelet
{
    public class BraceletAPI
    {
        #region Singleton
        /// <summary>
        /// Set only inside Init, so the private constructor is never reached from outside and every
        /// caller shares this object.
        /// </summary>
        private static BraceletAPI _instance = null;
        public static BraceletAPI Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Fallback when no one called Init first: the project URI becomes the path
                    // segment.
                    BraceletAPI.Init(RestAPIHelper.URI_PROJECT);
                }
                return _instance;
            }
        }
        private BraceletAPI() { }
        #endregion

        public string API_URL { get; private set; }

        /// <summary>
        /// A later Init does not replace the object; it overwrites API_URL, so requests made
        /// afterwards by any holder of Instance use the new segment.
        /// </summary>
        public static BraceletAPI Init(string apiURL)
        {
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new BraceletAPI() { API_URL = apiURL };
            }
            return _instance;
        }

        public async Task<WebAPIResponse<CheckDeviceResp>> CheckBraceletDevice(string braceletId, string version)
        {
            // For example, with API_URL "p" the request goes to URI_HTTPS +
            // "/p/bracelet/checkBraceletDevice".
            var client = new RestSharp.RestClient(RestAPIHelper.URI_HTTPS + "/" + this.API_URL + "/bracelet/checkBraceletDevice");
            // With GET, RestSharp sends the added parameters in the query string.
            var request = new RestSharp.RestRequest(RestSharp.Method.GET);
            request.AddParameter("braceletId", braceletId);
            request.AddParameter("version", version);
            return await RestAPIHelper.ExecuteRestAPIAsync<CheckDeviceResp>(client, request, "CheckBraceletDevice");
        }

        public async Task<WebAPIResponse<BindDeviceResp>> CheckAndBindBracelet(string uuid, string braceletId, string macAddress, string cpu, string version)
        {
            var client = new RestSharp.RestClient(RestAPIHelper.URI_HTTPS + "/" + this.API_URL + "/bracelet/checkAndBindBracelet");
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            // UseOldParaFormat picks snake_case or camelCase keys, while "version" is sent the
            // same way in both formats.
            request.AddParameter(RestAPIHelper.UseOldParaFormat ? "user_uuid" : "userUuid", uuid);
            request.AddParameter(RestAPIHelper.UseOldParaFormat ? "bracelet_id" : "braceletId", braceletId);
            request.AddParameter(RestAPIHelper.UseOldParaFormat ? "mac_address" : "macAddress", macAddress);
            request.AddParameter(RestAPIHelper.UseOldParaFormat ? "bracelet_cpu" : "braceletCpu", cpu);
            request.AddParameter("version", version);
            return await RestAPIHelper.ExecuteRestAPIAsync<BindDeviceResp>(client, request, "CheckAndBindBracelet");
        }

        /// <summary>
        /// Returns the helper's task without awaiting it, so the caller awaits the request and
        /// receives its result or exception.
        /// </summary>
        public Task<WebAPIResponse<object>> StartUseBracelet(string uuid, string braceletId, string startTime, int minutes)
        {
            var client = new RestSharp.RestClient(RestAPIHelper.URI_HTTPS + "/" + this.API_URL + "/bracelet/startUseBracelet");
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("braceletId", braceletId);
            request.AddParameter("startTimeStr", startTime);
            request.AddParameter("useMinute", minutes);
            return RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StartUseBracelet");
        }

        /// <summary>
        /// Always uses camelCase keys, whatever UseOldParaFormat is set to.
        /// </summary>
        public Task<WebAPIResponse<object>> StopUseBracelet(string uuid, string braceletId)
        {
            var client = new RestSharp.RestClient(RestAPIHelper.URI_HTTPS + "/" + this.API_URL + "/bracelet/stopUseBracelet");
            var request = new RestSharp.RestRequest(RestSharp.Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("braceletId", braceletId);
            return RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StopUseBracelet");
        }
    }
}
