/*
 * Talks to a REST backend for the service price list, payment orders, coupons, free checks and
 * user validity, building each URL from RestAPIHelper.URI_HTTPS, the API_URL path segment and an
 * endpoint path. One shared instance is created by Init or lazily by Instance; creating it fetches
 * user info at once and subscribes so every LoginEvent fetches it again, while LogoutEvent clears
 * the coupon cache. GetCouponsAsync fills that cache and UseCoupon marks the matching cached
 * Coupon as used only when the server reports success. A fully successful payment query in
 * CheckPayOrder also refreshes user info so the new validity date reaches UserController.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SolsaTor.Core.User;
using SolsaTor.Core.Users.Events;
using SolsaTor.Core.Web;
using SelreLix.Core.Events;
using RestSharp;
using System.Threading.Tasks;

namespace SolsaTor.Core.HCService
{
    public class HCServiceController
    {
        private static HCServiceController _instance = null;
        public static HCServiceController Instance
        {
            get
            {
                if (_instance == null)
                {
                    // When no caller has run Init first, the instance is built with
                    // RestAPIHelper.URI_PROJECT as its API_URL.
                    Init(RestAPIHelper.URI_PROJECT);
                }
                return _instance;
            }
        }

        public string API_URL { get; private set;}

        /// <summary>
        /// Cache of the last coupon list fetched; it is null before any successful fetch, after
        /// logout, and while a new GetCouponsAsync call is in progress.
        /// </summary>
        private List<Coupon> _coupons = null;

        private HCServiceController()
        {
            EventBus.Instance.Subscribe<LogoutEvent>((LogoutEvent e) => {
                _coupons = null;
            });
        }

        /// <summary>
        /// Calling Init again only replaces API_URL; the initial user-info fetch and the LoginEvent
        /// subscription happen once, when the instance is first created.
        /// </summary>
        public static HCServiceController Init(string apiURL)
        {
            if (_instance != null)
            {
                _instance.API_URL = apiURL;
            }
            else
            {
                _instance = new HCServiceController()
                {
                    API_URL = apiURL
                };
                // The returned task is not awaited, so Init returns before the request completes;
                // with no logged-in user the call only sets a message and sends nothing.
                _instance.GetUserInfoAsync();

                EventBus.Instance.Subscribe<LoginEvent>(async (LoginEvent e) => {
                    Trace.WriteLine("HCServiceController receive LoginEvent");
                    await _instance.GetUserInfoAsync();
                });
            }

            return _instance;
        }

        public Task<WebAPIResponse<HCServiceListResp>> GetHCServiceList()
        {
            // With API_URL "p", the request goes to URI_HTTPS + "/p/hcService/getHcServiceList".
            RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/hcService/getHcServiceList");

            RestRequest request = new RestRequest(Method.GET);

            return RestAPIHelper.ExecuteRestAPIAsync<HCServiceListResp>(client, request,"GetHCServiceList");
        }

        /// <summary>
        /// 请求价格服务订单
        /// </summary>
        public Task<WebAPIResponse<HCPayOrderResp>> HCPayOrder(int serviceId, string openId, string uuid, int orderType = 5)
        {
            // HCXJPayOrder posts to this same endpoint; the two differ only in sending serviceId
            // here versus table_code and test_id there, and both default orderType to 5.
            RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/payment/hcWxPayOrder");

            RestRequest request = new RestRequest(Method.GET);

            request.AddParameter("serviceId", serviceId);
            request.AddParameter("appOpenId", openId);
            request.AddParameter("uuid", uuid);
            request.AddParameter("orderType", orderType);

            return RestAPIHelper.ExecuteRestAPIAsync<HCPayOrderResp>(client, request,"HCPayOrder");
        }

        /// <summary>
        /// 移动SSM支付服务订单
        /// </summary>
        public Task<WebAPIResponse<HCPayOrderResp>> HCXJPayOrder(string tableCode, int testId, string openId, string uuid, int orderType = 5)
        {
            RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/payment/hcWxPayOrder");

            RestRequest request = new RestRequest(Method.GET);

            // uuid and openId go under the same parameter names as in HCPayOrder.
            request.AddParameter("uuid", uuid);
            request.AddParameter("table_code", tableCode);
            request.AddParameter("test_id", testId);
            request.AddParameter("appOpenId", openId);
            request.AddParameter("orderType", orderType);

            return RestAPIHelper.ExecuteRestAPIAsync<HCPayOrderResp>(client, request, "HCXJPayOrder");
        }

        public async Task<WebAPIResponse<CheckPayOrderRespData>> CheckPayOrder(string outTradeNo)
        {
            RestRequest request = new RestRequest(Method.GET);

            request.AddParameter("out_trade_no", outTradeNo);

            var response = await RestAPIHelper.ExecuteRestAPIAsync<CheckPayOrderRespData>(new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/payment/orderQuery"), request, "CheckPayOrder");

            // Message is chosen in order: a non-SUCCESS result_code gives err_code_des, else a
            // non-SUCCESS trade_state gives trade_state_desc, and only when both equal SUCCESS is
            // user info refreshed. When no data came back, the response is returned unchanged.
            var data = response.Response;
            if (data != null)
            {
                if (data.result_code != "SUCCESS")
                {
                    response.Message = data.err_code_des;
                }
                else if (data.trade_state != "SUCCESS")
                {
                    response.Message = data.trade_state_desc;
                }
                else
                {
                    await GetUserInfoAsync();
                }
            }

            return response;
        }

        public async Task<WebAPIResponse<GetCouponsResp>> GetCouponsAsync(string uuid, int page = 0, int pageSize = 0, bool isUsed = false, bool overdue = false)
        {
            // Clearing the cache first means a failed call or an empty uuid leaves _coupons null,
            // so a following UseCoupon finds no local coupon to mark.
            _coupons = null;

            WebAPIResponse<GetCouponsResp> response = new WebAPIResponse<GetCouponsResp>();
            if (string.IsNullOrEmpty(uuid))
            {
                response.Message = "用户id不能为空";
            }
            else
            {   
                RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/coupon/getCoupons");
                RestRequest request = new RestRequest(Method.POST);

                request.AddParameter("userUuid", uuid);
                // A page or pageSize of zero or less is left out of the request entirely.
                if (page > 0)
                    request.AddParameter("page", page);
                if (pageSize > 0)
                    request.AddParameter("pageSize", pageSize);
                // Flags travel as integers: isUsed true becomes 1, false becomes 0.
                request.AddParameter("isUsed", Convert.ToInt32(isUsed));
                request.AddParameter("overdue", Convert.ToInt32(overdue));

                response = await RestAPIHelper.ExecuteRestAPIAsync<GetCouponsResp>(client, request, "GetCouponsAsync");
                
                if (response.Response != null)
                    _coupons = response.Response.coupons;
            }

            return response;
        }

        public async Task<WebAPIResponse<object>> UseCoupon(string couponCode)
        {
            if (string.IsNullOrEmpty(couponCode))
                return new WebAPIResponse<object>()
                {
                    Message = "优惠券码无效"
                };

            // The lookup takes the first cached coupon with this code; if the cache is null or has
            // no match, the server is still called but no local coupon is marked.
            Coupon coupon = _coupons?.FirstOrDefault(c => c.couponCode == couponCode);

            RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/coupon/useCoupon");
            RestRequest request = new RestRequest(Method.POST);

            request.AddParameter("couponCode", couponCode);

            WebAPIResponse<object> response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request,"UseCoupon");

            // Only ErrorCode.Success marks the coupon, which raises a property change for isUsed.
            if (response.Code == ErrorCode.Success)
                coupon?.Use();

            return response;
        }

        /// <summary>
        /// 验证是否符合免费，完成后开始free倒计时
        /// </summary>
        public async Task<WebAPIResponse<object>> CheckFree(string uuid)
        {
            // Login is judged from UserController's UserUUID, while the request carries the uuid
            // argument passed in.
            if (string.IsNullOrEmpty(UserController.Instance.UserUUID))
            {
                WebAPIResponse<object> response =new WebAPIResponse<object>();
                response.Message = "请先登录账号";
                return response;
            }

            RestClient client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/checkFree");
            RestRequest request = new RestRequest(Method.GET);

            request.AddParameter("uuid", uuid);

            return await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "CheckFree");
        }

        /// <summary>
        /// 更新用户个人信息，包括 有效期时间
        /// </summary>
        public async Task<WebAPIResponse<GetUserInfoResp>> GetUserInfoAsync()
        {
            WebAPIResponse<GetUserInfoResp> response = new WebAPIResponse<GetUserInfoResp>();
   
            // The user is taken from UserController rather than a parameter, so this call depends
            // on login state at the moment it runs.
            if (string.IsNullOrEmpty(UserController.Instance.UserUUID))
            {
                response.Message = "请先登录账号";
            }    
            else
            {
                RestRequest request = new RestRequest(Method.GET);

                request.AddParameter("userUuid", UserController.Instance.UserUUID);

                response = await RestAPIHelper.ExecuteRestAPIAsync<GetUserInfoResp>(new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/hcService/getUserinfo"), request, "GetUserInfoAsync");

                var data = response.Response;
                if (data != null)
                {
                    // The validity date string is handed to UserController as received; when the
                    // call fails, Response is null and nothing is updated.
                    UserController.Instance.UpdateValidDate(data.eUser.valid_date);
                }
            }
            return response;
        }
    }
}
