/*
 * Wraps the mattress endpoints of a web service as async calls that share one lazily created
 * instance. The instance's API_URL is the path segment placed between RestAPIHelper.URI_HTTPS and
 * each endpoint name. Each method builds a fresh RestClient for
 * "URI_HTTPS/API_URL/mattress/<endpoint>", adds its arguments as request parameters, and hands
 * execution and result wrapping to RestAPIHelper.ExecuteRestAPIAsync along with a label naming the
 * call. Init can run before or after first use; it retargets the existing instance rather than
 * replacing it.
 */
using System.Threading.Tasks;
using SolsaTor.Core.Device;
using SolsaTor.Core.Web;
using RestSharp;

namespace SolsaTor.Core.Mattress
{
    public class MattressAPI
    {
        /// <summary>
        /// The shared instance; it stays null until Instance or Init first runs.
        /// </summary>
        private static MattressAPI _instance;
        public static MattressAPI Instance
        {
            get
            {
                // If Init was never called, first access creates the instance pointed at
                // RestAPIHelper.URI_PROJECT.
                if (_instance == null)
                {
                    Init(RestAPIHelper.URI_PROJECT);
                }

                return _instance;
            }
        }

        /// <summary>
        /// Private, so Init is the only place an instance is created.
        /// </summary>
        private MattressAPI() { }

        /// <summary>
        /// Only the path segment, not a full address; with API_URL "x", the bind call goes to
        /// URI_HTTPS + "/x/mattress/checkAndBindMattress".
        /// </summary>
        public string API_URL { get; private set; }

        public static MattressAPI Init(string apiURL)
        {
            // Updates the existing object in place, so references already taken from Instance pick
            // up the new URL.
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new MattressAPI()
                {
                    API_URL = apiURL
                };
            }

            return _instance;
        }

        public async Task<WebAPIResponse<BindDeviceResp>> CheckAndBindMattress(string uuid, string mattressId, string macAddress
            , string mattressCPU, string version)
        {
			// A new client is made per call, so a changed API_URL applies to the next request.
			var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/checkAndBindMattress");
            // For a POST, RestSharp sends these AddParameter values as form fields in the body.
            var request = new RestRequest(Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("mattressId", mattressId);
            request.AddParameter("macAddress", macAddress);
            request.AddParameter("mattressCpu", mattressCPU);
            request.AddParameter("version", version);

            return await RestAPIHelper.ExecuteRestAPIAsync<BindDeviceResp>(client, request, "CheckAndBindMattress");
        }

        /// <summary>
        /// Has no local argument check, so the request is sent whatever values are passed.
        /// </summary>
        public async Task<WebAPIResponse<object>> UpdateMattressDevice(string mattressId, string version)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/updateMattressDevice");
            var request = new RestRequest(Method.POST);
            request.AddParameter("mattressId", mattressId);
            request.AddParameter("version", version);

            return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "UpdateMattressDevice");
        }

        public async Task<WebAPIResponse<object>> UseMattressCoupon(string uuid, string mattressId)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/useMattressCoupon");
            var request = new RestRequest(Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("mattressId", mattressId);

            return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "UseMattressCoupon");
        }

        public async Task<WebAPIResponse<CheckDeviceResp>> CheckMattressDevice(string mattressId, string version)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/checkMattressDevice");
            // Because this is a GET, RestSharp appends mattressId and version to the query string
            // instead.
            var request = new RestRequest(Method.GET);
            request.AddParameter("mattressId", mattressId);
            request.AddParameter("version", version);

            return await RestAPIHelper.ExecuteRestAPIAsync<CheckDeviceResp>(client, request, "CheckMattressDevice");
        }
        
        /// <summary>
        /// 开始使用床垫
        /// </summary>
        public async Task<WebAPIResponse<object>> StartUseMattress(string uuid, string mattressId)
        {
            var response = new WebAPIResponse<object>();

            // A null or empty id returns a default-constructed response without any network call,
            // so callers cannot tell this case from the helper's result by the call alone.
            if (string.IsNullOrEmpty(uuid) || string.IsNullOrEmpty(mattressId))
                return response;
            
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/startUseMattress");
            var request = new RestRequest(Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("mattressId", mattressId);

            return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StartUseMattress");
        }

        /// <summary>
        /// 停止使用床垫
        /// </summary>
        public async Task<WebAPIResponse<object>> StopUseMattress(string uuid, string mattressId)
        {
            var response = new WebAPIResponse<object>();

            // Applies the same short-circuit as StartUseMattress: no request is made when either
            // id is null or empty.
            if (string.IsNullOrEmpty(uuid) || string.IsNullOrEmpty(mattressId))
                return response;
            
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/mattress/stopUseMattress");
            var request = new RestRequest(Method.POST);
            request.AddParameter("userUuid", uuid);
            request.AddParameter("mattressId", mattressId);

            return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StopUseMattress");
        }
    }
}
