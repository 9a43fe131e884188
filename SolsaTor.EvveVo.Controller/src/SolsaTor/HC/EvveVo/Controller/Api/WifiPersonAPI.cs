/*
 * Wraps the wifiPersonal endpoints behind one lazily created shared client, together with the
 * response shapes those endpoints return. Callers reach it through Instance, which on first use
 * calls Init with RestAPIHelper.URI_PROJECT. A later Init keeps the same object and only swaps
 * API_URL. Each request method reads API_URL at call time and builds a fresh RestClient for
 * URI_HTTPS + "/" + API_URL + the endpoint path. It adds its arguments as GET parameters and hands
 * the request to RestAPIHelper.ExecuteRestAPIAsync, with a label naming the call.
 */
using SolsaTor.Core.Web;
using SolsaTor.Core.Report;
using SelreLix.Core.Codec;
using Newtonsoft.Json;
using RestSharp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolsaTor.HC.EvveVo.Controller.Api
{
    /// <summary>
    /// The numbering here is Mattress = 1 and Bracelet = 2, the reverse of
    /// SleepAssessmentDeviceType, where Bracelet is 1 and Mattress is 2, so a value cannot be cast
    /// from one enum to the other.
    /// </summary>
    public enum WifiPersonalType
    {
        Mattress = 1,
        Bracelet = 2,
    }

    public class CheckNeedCalcSleepDataResp
    {
        public List<NeedCalcSleepData> list { get; set; }
    }
    /// <summary>
    /// One entry of the list returned by CheckNeedCalcSleepData: a span from start_time to
    /// end_time, its day string, the device kind and the device MAC. Because type is an enum, a
    /// number other than 1 or 2 can still be held but matches neither name.
    /// </summary>
    public class NeedCalcSleepData
    {
        public long start_time { get; set; }
        public long end_time { get; set; }
        public string day { get; set; }
        public WifiPersonalType type { get; set; }
        public string wifi_mac { get; set; }
    }

    /// <summary>
    /// The snake_case property names stay as they are because these classes are the result types
    /// handed to ExecuteRestAPIAsync, so renaming one changes the shape the response is read into.
    /// </summary>
    public class GetBraDiagnosisDataResp
    {
        public List<BraDiagnosisData> list { get; set; }
    }
    public class BraDiagnosisData : IDecodeData
    {
        public int rr { get; set; }
        public long data_time { get; set; }
        public byte move_level { get; set; }
        public byte oxygen { get; set; }
    }

    public class GetMatDiagnosisDataResp
    {
        public List<MatDiagnosisData> list { get; set; }
    }
    public class MatDiagnosisData : IDecodeData
    {
        public int heart_avg { get; set; }
        public int breath_avg { get; set; }
        public long data_time { get; set; }
        public double i_e { get; set; }
        public int shake_avg { get; set; }
        public int breath_pause { get; set; }
        public int move_avg { get; set; }
    }
    /// <summary>
    /// Client for the wifi device endpoints, shared as a single instance in the same way as
    /// EvveVoReportAPI.
    /// </summary>
    public class WifiPersonAPI
    {
        #region Instance

        private static WifiPersonAPI _instance;

        public static WifiPersonAPI Instance
        {
            get
            {
                // The first read with no earlier Init configures the client with
                // RestAPIHelper.URI_PROJECT; after an explicit Init this branch is skipped and the
                // chosen URL stays.
                if (_instance == null)
                {
                    Init(RestAPIHelper.URI_PROJECT);
                }
                return _instance;
            }
        }

        private WifiPersonAPI()
        { }

        #endregion

        /// <summary>
        /// Api url
        /// </summary>
        public string API_URL { get; private set; }

        /// <summary>
        /// Initialize api
        /// </summary>
        /// <param name="apiURL">api url</param>
        public static WifiPersonAPI Init(string apiURL)
        {
            // Re-initializing updates the existing object instead of replacing it, so references
            // already taken from Instance use the new URL on their next request.
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new WifiPersonAPI()
                {
                    API_URL = apiURL
                };
            }
            return _instance;
        }

        public Task<WebAPIResponse<object>> BindWifiMac(string userUuid, string wifiMac)
        {
            // Example: with API_URL "abc", the request goes to URI_HTTPS +
            // "/abc/wifiPersonal/bindWifiMac". The result is typed as object, so no response
            // fields are mapped.
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/wifiPersonal/bindWifiMac");
            var request = new RestRequest(Method.GET);
            request.AddParameter("userUuid", userUuid);
            request.AddParameter("wifiMac", wifiMac);
            return RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "BindWifiMac");
        }
        public Task<WebAPIResponse<CheckNeedCalcSleepDataResp>> CheckNeedCalcSleepData(string userUuid)
        {
            var url = RestAPIHelper.URI_HTTPS + "/" + API_URL + "/wifiPersonal/checkNeedCalcSleepData";
            var client = new RestClient(url);
            var request = new RestRequest(Method.GET);
            request.AddParameter("userUuid", userUuid);
            return RestAPIHelper.ExecuteRestAPIAsync<CheckNeedCalcSleepDataResp>(client, request, "CheckNeedCalcSleepData");
        }
        /// <summary>
        /// startTime and endTime are passed through as strings, so their format is set by the
        /// caller and nothing is converted here.
        /// </summary>
        public Task<WebAPIResponse<GetBraDiagnosisDataResp>> GetBraDiagnosisData(string wifiMac, string userUuid, string startTime, string endTime)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/wifiPersonal/getBraDiagnosisData");
            var request = new RestRequest(Method.GET);
            request.AddParameter("wifiMac", wifiMac);
            request.AddParameter("userUuid", userUuid);
            request.AddParameter("startTime", startTime);
            request.AddParameter("endTime", endTime);
            return RestAPIHelper.ExecuteRestAPIAsync<GetBraDiagnosisDataResp>(client, request, "GetBraDiagnosisData");
        }

        public Task<WebAPIResponse<GetMatDiagnosisDataResp>> GetMatDiagnosisData(string wifiMac, string userUuid, string startTime, string endTime)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/wifiPersonal/getMatDiagnosisData");
            var request = new RestRequest(Method.GET);
            request.AddParameter("wifiMac", wifiMac);
            request.AddParameter("userUuid", userUuid);
            request.AddParameter("startTime", startTime);
            request.AddParameter("endTime", endTime);
            return RestAPIHelper.ExecuteRestAPIAsync<GetMatDiagnosisDataResp>(client, request, "GetMatDiagnosisData");
        }
        
        /// <summary>
        /// Unlike the other two diagnosis queries, this one is keyed by a single selectDay string
        /// and a user, with no MAC or time span.
        /// </summary>
        public Task<WebAPIResponse<GetMatDiagnosisDataResp>> GetBraDiagnosisSleepData(string userUuid, string selectDay)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + API_URL + "/wifiPersonal/getBraDiagnosisSleepData");
            var request = new RestRequest(Method.GET);
            request.AddParameter("userUuid", userUuid);
            request.AddParameter("selectDay", selectDay);
            return RestAPIHelper.ExecuteRestAPIAsync<GetMatDiagnosisDataResp>(client, request, "GetBraDiagnosisSleepData");
        }
    }
}
