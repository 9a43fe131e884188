/*
 * Wraps the app's REST calls for update checks, sleep audio, push-record opening and popup actions
 * behind one lazily created shared instance. The Instance getter falls back to Init with
 * RestAPIHelper.URI_PROJECT, so calling Init first with another path changes the API_URL that
 * later calls build on. Each call builds a new RestClient whose address is RestAPIHelper.URI_HTTPS
 * followed by a path. It then passes the client, the request and a label naming the call to
 * RestAPIHelper.ExecuteRestAPIAsync.
 */
using System;
using SolsaTor.Core.Web;
using SolsaTor.EvveVo.Controller.Web;
using SolsaTor.HC.EvveVo.Resp;
using RestSharp;
using System.Threading.Tasks;

namespace SolsaTor.HC.EvveVo
{
	public class EvveVoAPI
	{
		#region Singltone
        private static EvveVoAPI _instance;
		public static EvveVoAPI Instance
		{
			get
			{
				if (_instance == null)
				{
                    // First access without an earlier Init call uses URI_PROJECT as API_URL.
                    Init(RestAPIHelper.URI_PROJECT);
				}
				return _instance;
			}
		}
        #endregion

        #region Constructors
        private EvveVoAPI() { }
        #endregion

        #region Properties
		public string API_URL { get; private set; }
		#endregion

		#region Public Methods
		/// <summary>
		/// Calling again only swaps API_URL; EvveVoReportAPI is initialised once, on first
		/// creation, and keeps the first URL.
		/// </summary>
		public static EvveVoAPI Init(string apiURL)
		{
			if (_instance != null)
			{
				_instance.API_URL = apiURL;
			}
			else
			{
				_instance = new EvveVoAPI()
				{
					API_URL = apiURL
				};
				EvveVoReportAPI.Init(apiURL);
			}
			return _instance;
		}

		public Task<WebAPIResponse<FindAppUpdateResp>> CheckUpdate()
        {
			// With API_URL "x" the address is URI_HTTPS + "/x/update/findEvveVoAppUpdate";
			// GetSleepAudio builds its address the same way.
			RestClient client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/update/findEvveVoAppUpdate");
			var request = new RestRequest(Method.GET);
            return RestAPIHelper.ExecuteRestAPIAsync<FindAppUpdateResp>(client,request, "CheckUpdate");
		}

		public Task<WebAPIResponse<GetSleepAudioResp>> GetSleepAudio()
		{
			RestClient client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/scheme/getSleepAudio");
			var request = new RestRequest(Method.GET);
			return RestAPIHelper.ExecuteRestAPIAsync<GetSleepAudioResp>(client, request, "GetSleepAudio");
		}

		public async Task<WebAPIResponse<object>> OpenPushRecordAsync(int resourceId)
		{
			// This address ignores API_URL and always targets the fixed push-service path.
			RestClient client = new RestClient(RestAPIHelper.URI_HTTPS + "/cloud-push-service/pushRecord/openPushRecord");
			var request = new RestRequest(Method.POST);
			request.AddParameter("resourceId", resourceId);
			return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(OpenPushRecordAsync)); ;
		}

		public async Task<WebAPIResponse<object>> CallPopupMethod(string method,double level = 0)
		{
			// An empty method returns a default response without sending any request.
			if (string.IsNullOrEmpty(method)) return new WebAPIResponse<object>();
			else
			{
				if (method.Contains("{UUID}"))
				{
					// The {UUID} placeholder needs a logged-in user; with no UUID the call returns
					// a default response and sends nothing.
					if (string.IsNullOrEmpty(Core.User.UserController.Instance.UserUUID)) return new WebAPIResponse<object>();
					else method = method.Replace("{UUID}", Core.User.UserController.Instance.UserUUID);
				}
				if (method.Contains("{LEVEL}"))
				{
					// For example, "a/{LEVEL}" with level 3 becomes "a/3".
					method = method.Replace("{LEVEL}", level.ToString());
				}
			}
			// The filled-in method string is used as the whole path after the host.
			RestClient client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + method);
			var request = new RestRequest(Method.POST);

			return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(CallPopupMethod));
		}

		#endregion
	}
}
