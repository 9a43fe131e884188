/*
 * Wraps two GET endpoints of a REST service behind a lazily created single instance. The first
 * read of Instance calls Init with RestAPIHelper.URI_PROJECT, unless Init already ran with another
 * base path; later Init calls overwrite API_URL on the same object. Each request method builds its
 * URL from URI_HTTPS, API_URL and an endpoint path, then passes the client and request to
 * RestAPIHelper.ExecuteRestAPIAsync for a typed response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolsaTor.Core.Web;
using SelreLix.Core.Navigation;
using RestSharp;

namespace SolsaTor.Core.Activity
{
    public class ActivityAPI
    {
        static ActivityAPI _instance;
        public static ActivityAPI Instance
        {
            get
            {
                // Only this path and Init create the object, so an earlier Init call keeps its own
                // API_URL here.
                if (_instance == null)
                {
                    Init(RestAPIHelper.URI_PROJECT);
                }
                return _instance;
            }
        }

        ActivityAPI()
        {
        }

        public string API_URL { get; private set; }

        public static ActivityAPI Init(string apiURL)
        {
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new ActivityAPI()
                {
                    API_URL = apiURL
                };
            }
            return _instance;
        }

        #region Activity
        public Task<WebAPIResponse<GetActivityResp>> GetActivity(string activityId, string uuid)
        {
            // For example, with API_URL "p" the address is URI_HTTPS followed by
            // "/p/activity/getActivity".
            var restClient = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/activity/getActivity");
            var restRequest = new RestRequest(Method.GET);
            // For a GET request RestSharp sends these as query-string values, the second under the
            // name userUuid.
            restRequest.AddParameter("activityId", activityId);
            restRequest.AddParameter("userUuid", uuid);
            // The method name is passed so the helper can label this call.
            return RestAPIHelper.ExecuteRestAPIAsync<GetActivityResp>(restClient, restRequest, nameof(GetActivity));
        }

        #endregion
        #region Banner
        public Task<WebAPIResponse<GetAllBannerListResp>> GetAllBannerList()
        {
            var restClient = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/banner/getAllBannerList");
            var restRequest = new RestRequest(Method.GET);
            return RestAPIHelper.ExecuteRestAPIAsync<GetAllBannerListResp>(restClient, restRequest, nameof(GetAllBannerList));
        }

        #endregion
    }

    public class GetActivityResp
    {
        public string url { get; set; }
    }

    public class GetAllBannerListResp
    {
        public List<DynamicNavigationParameters> list { get; set; }
    }
}
