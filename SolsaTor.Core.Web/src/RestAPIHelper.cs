/*
 * Sends RestSharp requests, unpacks the server's RespBase envelope into a WebAPIResponse, and
 * turns transport failures into user-facing messages. Initialize must run first: it sets the
 * configuration manager that stores the session id, the base addresses and the flags. When session
 * ids are on, each request carries the stored JSESSIONID cookie, and a successful reply's headers
 * refresh it. Codes -1 and -2 publish a LogoutEvent, and a failed call with a bad status or an
 * exception publishes an ExceptionEvent on the shared EventBus.
 */
using SelreLix.Core.Configuration;
using SelreLix.Core.Events;
using RestSharp;
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace SolsaTor.Core.Web
{
    public static class RestAPIHelper
    {
        public static IConfigurationManager ConfigurationManager { get; private set; }

        public static string URI_HTTPS { get; private set; } = "https://www.cloudhost.example";
        public static string URI_HTTP { get; private set; } = "http://cloudhost.example";

        public static bool UseSessionId { get; private set; }

        public static string URI_PROJECT { get; private set; }

        public static bool UseOldParaFormat { get; private set; }

        /// <summary>
        /// Persisted through ConfigurationManager under the key "JSessionId" and read as empty when
        /// none is stored; ConfigurationManager is null until Initialize assigns it.
        /// </summary>
        private static string JSessionId
        {
            get => ConfigurationManager.Get(nameof(RestAPIHelper.JSessionId), string.Empty);
            set => ConfigurationManager.Set(nameof(RestAPIHelper.JSessionId), value);
        }

        /// <summary>
        /// Replaces every setting at once; URI_PROJECT and UseOldParaFormat are only stored here
        /// for callers to read.
        /// </summary>
        public static void Initialize(IConfigurationManager configurationManager, string uri_https, string uri_http, bool useJSessionId = true, string uri_project = "", bool useOldParaFormat = false)
        {
            RestAPIHelper.URI_HTTPS = uri_https;
            RestAPIHelper.URI_HTTP = uri_http;
            RestAPIHelper.ConfigurationManager = configurationManager;
            RestAPIHelper.UseSessionId = useJSessionId;
            RestAPIHelper.URI_PROJECT = uri_project;
            RestAPIHelper.UseOldParaFormat = useOldParaFormat;
        }

        /// <summary>
        /// 访问RESTFUL接口
        /// </summary>
        /// <typeparam name="T">响应的对象类型</typeparam>
        /// <param name="client">RESTFUL客户端</param>
        /// <param name="request">RESTFUL请求</param>
        /// <param name="memberName">调用者名称</param>
        /// <returns>响应的对象</returns>
        /// 说明：请求的统一需要返回报文格式
        /// Code：1-请求成功；-1-未登录；-2-异地登录
        /// Message：服务端返回的信息（可能为空）
        /// Response：响应的对象
        /// Exception：异常信息
        public static async Task<WebAPIResponse<T>> ExecuteRestAPIAsync<T>(RestClient client, RestRequest request, [CallerMemberName]string memberName = "")
        {
            // Code starts as NetworkError (0) and changes only when a 200 reply yields an
            // envelope.
            var webApiResponse = new WebAPIResponse<T>();
            // This runs before the try block, so a failure reading the stored id reaches the
            // caller instead of the response object.
            if (UseSessionId)
                request.AddCookie("JSESSIONID", JSessionId);
            try
            {
                var restResponse = await client.ExecuteAsync<RespBase<T>>(request);

                webApiResponse.RestResponse = restResponse;
                if (restResponse.StatusCode == HttpStatusCode.OK)
                {
                    var serverResponse = restResponse.Data;
                    // An empty body, for example, leaves Data null, and Code then stays at 0.
                    if (serverResponse == null)
                    {
                        webApiResponse.Message = "返回数据为空";
                    }
                    else
                    {
                        webApiResponse.Code = serverResponse.code;
                        webApiResponse.Response = serverResponse.data;

                        switch (serverResponse.code)
                        {
                            case ErrorCode.Success://返回的数据是成功的
                                {
                                    if (UseSessionId)
                                    {
                                        if (restResponse.Headers != null && restResponse.Headers.Count > 0)
                                        {
                                            // All header values are joined with no separator and
                                            // searched for the cookie name. For
                                            // "JSESSIONID=abc123; Path=/", skipping 11 characters
                                            // (the 10-letter name plus '=') leaves "abc123;
                                            // Path=/", and cutting at ';' stores "abc123"; with no
                                            // ';' the rest of the joined text is kept.
                                            StringBuilder stringBuilder = new StringBuilder();
                                            foreach (RestSharp.Parameter item in webApiResponse.RestResponse.Headers)
                                            {
                                                stringBuilder.Append(item.Value.ToString());
                                            }

                                            string headerContent = stringBuilder.ToString();
                                            if (headerContent.IndexOf("JSESSIONID") != -1)
                                            {
                                                string strSerssion = headerContent.Substring(headerContent.IndexOf("JSESSIONID") + 11);

                                                // Empty when the name ends the joined text, and the
                                                // stored id is then left unchanged.
                                                if (!string.IsNullOrEmpty(strSerssion))
                                                {
                                                    int end = strSerssion.IndexOf(';');
                                                    JSessionId = end >= 0 ? strSerssion.Substring(0, end) : strSerssion;
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                            // Both codes publish a LogoutEvent carrying the exact code, so
                            // subscribers can tell -1 from -2; the server message is kept.
                            case ErrorCode.LOGIN_MSG_NOLOGIN://未登录
                            case ErrorCode.LOGIN_MSG_KICKOUT://异地登录
                                {
                                    webApiResponse.Message = serverResponse.msg;
                                    EventBus.Instance.Publish(new LogoutEvent { Code = serverResponse.code });
                                    break;
                                }
                            default:
                                {
                                    webApiResponse.Message = serverResponse.msg;
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // ErrorException may be null here; an InvalidCastException gets the format
                    // message, anything else a message ending in the status, such as (NotFound).
                    webApiResponse.Exception = restResponse.ErrorException;
                    switch (restResponse.ErrorException)
                    {
                        case InvalidCastException _:
                            webApiResponse.Message = "数据格式错误";
                            break;
                        default:
                            webApiResponse.Message = $"网络不给力，稍后再试试吧({restResponse.StatusCode})";
                            break;
                    }
                }
            }
            catch (HttpRequestException httpEx)
            {
                // Caught before the general Exception handler; RestResponse stays null if
                // ExecuteAsync itself threw.
                webApiResponse.Exception = httpEx;
                webApiResponse.Message = "请确认网络连接正常";
            }
            catch (Exception ex)
            {
                webApiResponse.Exception = ex;
                webApiResponse.Message = "连接网络失败";
            }

            // Code stays at its default (0, not Success) on empty data, exceptions and non-200
            // replies, so these all reach this check.
            if (webApiResponse.Code != ErrorCode.Success)
            {
                // A non-200 reply is logged with its status and body, otherwise only an exception
                // is logged; a 200 reply with a server error code or an empty body publishes
                // nothing here.
                if (webApiResponse.RestResponse != null && webApiResponse.RestResponse.StatusCode != HttpStatusCode.OK)
                    EventBus.Instance.Publish(new ExceptionEvent(webApiResponse.Exception, $"Call {memberName} Failed. StatusCode: {webApiResponse.RestResponse.StatusCode}. Content: {webApiResponse.RestResponse.Content}", nameof(ExecuteRestAPIAsync)));
                else if (webApiResponse.Exception != null)
                    EventBus.Instance.Publish(new ExceptionEvent(webApiResponse.Exception, $"Call {memberName} Failed. Message: {webApiResponse.Exception.Message}", nameof(ExecuteRestAPIAsync)));
            }

            // Failures inside the try are reported only through Code, Message and Exception on
            // this object.
            return webApiResponse;
        }
    }
}
