/*
 * Wraps the update-check HTTP endpoint behind a lazily created singleton whose API_URL names the
 * project path. Both check methods send a GET with updateType and channelCode to the same path and
 * hand it to RestAPIHelper for execution.
 */
using RestSharp;
using System.Threading.Tasks;
using SolsaTor.Core.Web;

namespace SolsaTor.Core.Update
{
	public enum UpdateType
	{
		EvveVo = 4,
		MattressFirmware = 5,
		ZXB = 6,
		BraceletFirmware = 7,
		CYRALIN = 8,
		DigCure = 9,
		SleepRepair = 10,
	}

	public class UpdateAPI
	{
		private static UpdateAPI _instance;
		public static UpdateAPI Instance
		{
			get {
				// The first Instance access without a prior Init uses RestAPIHelper.URI_PROJECT. A
				// later Init call only replaces API_URL on the existing instance.
				if (_instance == null) {
					UpdateAPI.Init(RestAPIHelper.URI_PROJECT);
				}
				return _instance;	
			}
		}

		private UpdateAPI(){}

		public string API_URL
		{
			get; private set;
		}

		public static UpdateAPI Init(string apiURL)
		{
			if (_instance != null) {
				_instance.API_URL = apiURL;
			} else {
				_instance = new UpdateAPI () { API_URL = apiURL };	
			}
			return _instance;
		}

		/// <summary>
		/// 检查软件更新
		/// </summary>
		/// <returns>The update async.</returns>
		/// <param name="updateType">Update type.</param>
		/// <param name="channelCode">Channel code.</param>
		public Task<WebAPIResponse<FindUpdateResp>> CheckUpdateAsync(UpdateType updateType, string channelCode = "")
		{
			// The endpoint is rebuilt on each call, so a change to API_URL through Init applies to
			// the next request.
			var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/sysUpdate/getSysUpdateData");
			var request = new RestRequest (Method.GET);
			request.AddParameter("updateType",(int)updateType);
			request.AddParameter ("channelCode", channelCode);
			return RestAPIHelper.ExecuteRestAPIAsync<FindUpdateResp>(client, request, "CheckUpdateAsync");
		}
		/// <summary>
		/// 检查固件更新,使用设备编码
		/// </summary>
		/// <returns>The firmware update with device code async.</returns>
		/// <param name="updateType">Update type.</param>
		/// <param name="devCode">设备编码.</param>
		public Task<WebAPIResponse<FindUpdateResp>> CheckUpdateWithDevCodeAsync(UpdateType updateType, string devCode = "")
		{
			var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/sysUpdate/getSysUpdateData");
			var request = new RestRequest (Method.GET);
			request.AddParameter("updateType",(int)updateType);
			// The device code is sent under the channelCode parameter, so the server gets the same
			// query shape as CheckUpdateAsync.
			request.AddParameter ("channelCode", devCode);
			return RestAPIHelper.ExecuteRestAPIAsync<FindUpdateResp>(client, request, "CheckUpdateWithDevCodeAsync");
		}
	}
}
