/*
 * Fetches a sleep scheme from a REST endpoint through a lazily created singleton client. The
 * singleton's API_URL, set by Init or defaulted on first Instance access, becomes the path segment
 * between the HTTPS base and "/scheme/getSleepScheme". The mode goes as the integer "flag"
 * parameter along with the uuid, and the reply is deserialized into GetSleepSchemeResp.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolsaTor.Core.Web;
using RestSharp;

namespace SolsaTor.Core.Scheme
{
    public class GetSleepSchemeResp
    {
        public string scheme { get; set; }
        public List<string> scheme_msg { get; set; }

        public int time { get; set; }
    }

    public class SchemeAPI
    {

        private static SchemeAPI _instance;

        public static SchemeAPI Instance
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

        private SchemeAPI()
        {
        }

        public string API_URL { get; private set; }

        /// <summary>
        /// Calling Init again keeps the existing instance and only replaces its API_URL, so
        /// references obtained earlier also use the new URL.
        /// </summary>
        public static SchemeAPI Init(string apiURL)
        {
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new SchemeAPI
                {
                    API_URL = apiURL
                };
            }

            return _instance;
        }

        public async Task<WebAPIResponse<GetSleepSchemeResp>> GetSleepScheme(int audioPlanMode, string uuid)
        {
            // With API_URL "x" this yields URI_HTTPS + "/x/scheme/getSleepScheme".
            var url = RestAPIHelper.URI_HTTPS + "/" + API_URL + "/scheme/getSleepScheme";

            var client = new RestClient(url);
            var request = new RestRequest(Method.GET);

            request.AddParameter("flag", audioPlanMode);
            request.AddParameter("uuid", uuid);
            return await RestAPIHelper.ExecuteRestAPIAsync<GetSleepSchemeResp>(client, request, "GetSleepScheme");
        }

        public Task<WebAPIResponse<GetSleepSchemeResp>> GetSleepScheme(AudioSchemeMode audioPlanMode, string uuid)
        {
            // The cast sends the enum's numeric value, so Invalid goes out as flag -1.
            return GetSleepScheme((int)audioPlanMode, uuid);
        }
    }

    public enum AudioSchemeMode
    {
        Invalid = -1,
        YJSM = 1,
        PLHF = 2,
        ZMTL = 3,
        WSXQ = 4,
        XHTZ = 5,
        TSXN = 6,
        ZTTZ = 7,
        QLZM = 8
    }
}
