/*
 * Gives callers one shared instance that posts a list of strings and a platform code to the
 * getOSSClientUrlList endpoint and returns the pending typed response.
 */
using BRARENEX.Plugin.Audio;
using SolsaTor.Core.Web;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using Newtonsoft.Json;

namespace SolsaTor.Core.Audio
{
    public class OSSClientUrlAPI
    {
        static OSSClientUrlAPI _instance;
        public static OSSClientUrlAPI Instance
        {
            get
            {
                if(_instance == null)
                {
                    // Built on first access and reused by every later read.
                    _instance = new OSSClientUrlAPI();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private OSSClientUrlAPI()
        {

        }
        /// <summary>
        /// 根据需求码获取oss上语音音频资源链接
        /// </summary>
        public Task<WebAPIResponse<GetOSSClientUrlListResp>> GetOSSClientUrlListAsync(List<string> list,OSType osType)
        {
            var client = new RestClient(RestAPIHelper.URI_HTTPS + "/" + RestAPIHelper.URI_PROJECT + "/oSSClient/getOSSClientUrlList");
            var request = new RestRequest(Method.POST);
            // typeCode is "android" for Android, "ios" for iOS, and an empty string for any other
            // OSType.
            request.AddJsonBody(new GetOSSClientUriListData() {
                list = list,
                typeCode = osType == OSType.Android?"android": osType == OSType.iOS? "ios":""
            });

            // The task is returned without awaiting, so the caller observes completion and any
            // failure.
            return RestAPIHelper.ExecuteRestAPIAsync<GetOSSClientUrlListResp>(client, request);
        }
    }
}
