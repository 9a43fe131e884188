/*
 * Keeps a single process-wide controller that stores channel and login settings through an
 * IConfigurationManager and points RestAPIHelper at either the startup server or a per-channel
 * business server. Init records the startup address and re-applies any saved business address.
 * CheckAndGetChannelInfoAsync and GetUserChannelInfoAsync query the channel service; on success,
 * ResetChannelInfo writes the reply into configuration, and setting BusinessURIHttps there
 * immediately re-initializes RestAPIHelper. SwitchConfiguration later toggles RestAPIHelper
 * between the two addresses. Every setting is read and written through the configuration store on
 * each access rather than held in fields.
 */
using System;
using System.Threading.Tasks;
using RestSharp;
using SolsaTor.Core.Web;
using SelreLix.Core.Configuration;
using WebAPIResponseBool = SolsaTor.Core.Web.WebAPIResponse<bool>;
using WebAPIResponseString = SolsaTor.Core.Web.WebAPIResponse<string>;
using System.Text.RegularExpressions;

namespace SolsaTor.Core.Business
{
	/// <summary>
	/// 业务操作类
	/// </summary>
	public class BusinessController
	{        
        /// <summary>
        /// Created once by Init. Later Init calls reuse it and keep the configuration manager it
        /// was first built with.
        /// </summary>
        private static BusinessController _instance;
        /// <summary>
        /// 设备码
        /// </summary>
        private const string DEV_CODE_KEY = "DevCode";
        /// <summary>
        /// 单位代码
        /// </summary>
        private const string CHANNEL_CODE_KEY = "ChannelCode";
        /// <summary>
        /// 单位Id
        /// </summary>
        private const string CHANNEL_ID_KEY = "ChannelId";
        /// <summary>
        /// 原始的https地址
        /// </summary>
        private const string ORIGINAL_URI_HTTPS_KEY = "OriginalURIHttps";
        /// <summary>
        /// 业务地址
        /// </summary>
        private const string BUSINESS_URI_HTTPS_KEY = "BusinessURIHttps";
        /// <summary>
        /// 手动配置的服务器地址
        /// </summary>
        private const string MANUAL_SERVER_ADDRESS_KEY = "ManualServerAddress";
        /// <summary>
        /// 支持微信登录
        /// </summary>
        private const string ENABLE_WECHAT = "EnableWeChat";
        /// <summary>
        /// 支持手机验证码登录
        /// </summary>
        private const string ENABLE_PHONE = "EnablePhone";
        /// <summary>
        /// 支持账户密码登录
        /// </summary>
        private const string ENABLE_PWD = "EnablePwd";
        /// <summary>
        /// 支持注册
        /// </summary>
        private const string ENABLE_REG = "EnableReg";

        /// <summary>
        /// Backing store for every property below; each getter and setter goes straight to it by
        /// key.
        /// </summary>
        private IConfigurationManager _configurationManager;

        public static BusinessController Instance
        {
            get
            {
                // With no instance yet, first access falls back to RestAPIHelper's configuration
                // manager, so Init throws if that manager is null.
                if (_instance == null)
                {
                    Init(RestAPIHelper.ConfigurationManager);
                }
                return _instance;
            }
        }
        
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="configurationManager"></param>
        /// <returns></returns>
        public static BusinessController Init(IConfigurationManager configurationManager)
        {
            if (_instance == null)
            {
                if (configurationManager == null)
                {
                    throw new ArgumentNullException("configurationManager cannot be null.");
                }
                _instance = new BusinessController(configurationManager);
            }
            // Runs on every call, even when the instance already exists, so a repeated Init
            // re-records the startup address and re-applies the stored business server; a manager
            // passed after the first call is ignored.
            _instance.Init();
            return _instance;
        }

        public string OriginalURIHttps
        {
            // Falls back to the helper's current address until a value has been recorded.
            get => _configurationManager.Get(ORIGINAL_URI_HTTPS_KEY, RestAPIHelper.URI_HTTPS);
            private set => _configurationManager.Set(ORIGINAL_URI_HTTPS_KEY, value);
        }
        
        public string BusinessURIHttps
        {
            get => _configurationManager.Get(BUSINESS_URI_HTTPS_KEY, "");
            private set 
            {
                _configurationManager.Set(BUSINESS_URI_HTTPS_KEY, value);
                // Writing the address also rebuilds RestAPIHelper with it as both addresses while
                // keeping the helper's other settings, so every later call goes to the new server.
                RestAPIHelper.Initialize(
                       RestAPIHelper.ConfigurationManager,
                       value,
                       value,
                       RestAPIHelper.UseSessionId,
                       RestAPIHelper.URI_PROJECT,
                       RestAPIHelper.UseOldParaFormat);
            }
        }

        public string ManualServerAddress
        {
            get => _configurationManager.Get(MANUAL_SERVER_ADDRESS_KEY, "");
            private set => _configurationManager.Set(MANUAL_SERVER_ADDRESS_KEY, value);
        }

        public string ChannelCode
        {
            get => _configurationManager.Get(CHANNEL_CODE_KEY, "");
            private set => _configurationManager.Set(CHANNEL_CODE_KEY, value);
        }

        public string ChannelId
        {
            get => _configurationManager.Get(CHANNEL_ID_KEY, "");
            private set => _configurationManager.Set(CHANNEL_ID_KEY, value);
        }

        public string DevCode
        {
            get => _configurationManager.Get(DEV_CODE_KEY, "");
            private set => _configurationManager.Set(DEV_CODE_KEY, value);
        }

        public bool EnableWeChat
        {
            get => _configurationManager.Get(ENABLE_WECHAT, false);
            private set => _configurationManager.Set(ENABLE_WECHAT, value);
        }

        public bool EnablePhone
        {
            // Phone login is on by default; the other login flags default to off.
            get => _configurationManager.Get(ENABLE_PHONE, true);
            private set => _configurationManager.Set(ENABLE_PHONE, value);
        }

        public bool EnablePwd
        {
            get => _configurationManager.Get(ENABLE_PWD, false);
            private set => _configurationManager.Set(ENABLE_PWD, value);
        }

        public bool EnableReg
        {
            get => _configurationManager.Get(ENABLE_REG, false);
            private set => _configurationManager.Set(ENABLE_REG, value);
        }

        private BusinessController(IConfigurationManager configurationManager)
        {
            _configurationManager = configurationManager;
        }

        private void Init()
        {
            // This is recorded from RestAPIHelper on Init unless the helper already points at the
            // business server. It should run before any business server is applied, while
            // URI_HTTPS still holds the startup address.
            if (RestAPIHelper.URI_HTTPS != BusinessURIHttps)
            {
                OriginalURIHttps = RestAPIHelper.URI_HTTPS;
            }

            // An empty stored value leaves RestAPIHelper on the startup address.
            if (!string.IsNullOrEmpty(BusinessURIHttps))
            {
                RestAPIHelper.Initialize(
                    RestAPIHelper.ConfigurationManager,
                    BusinessURIHttps,
                    BusinessURIHttps,
                    RestAPIHelper.UseSessionId,
                    RestAPIHelper.URI_PROJECT,
                    RestAPIHelper.UseOldParaFormat);
            }
        }

        public string GetChannelCodeOrServerAddress()
        {
            // A manually entered server address takes precedence over the channel code it resolved
            // to.
            return string.IsNullOrEmpty(ManualServerAddress) ? ChannelCode : ManualServerAddress;
        }

        public void SwitchConfiguration(bool isBusiness)
        {
            if (isBusiness)
            {
                // With no business address stored, RestAPIHelper stays where it is.
                if (!string.IsNullOrEmpty(BusinessURIHttps))
                {
                    RestAPIHelper.Initialize(
                        RestAPIHelper.ConfigurationManager,
                        BusinessURIHttps,
                        BusinessURIHttps,
                        RestAPIHelper.UseSessionId,
                        RestAPIHelper.URI_PROJECT,
                        RestAPIHelper.UseOldParaFormat);
                }
            }
            else
            {
                RestAPIHelper.Initialize(
                   RestAPIHelper.ConfigurationManager,
                   OriginalURIHttps,
                   OriginalURIHttps.Replace("https", "http"),
                   RestAPIHelper.UseSessionId,
                   RestAPIHelper.URI_PROJECT,
                   RestAPIHelper.UseOldParaFormat);
            }
        }

        /// <summary>
        /// 校验并获取单位信息
        /// </summary>
        public async Task<WebAPIResponse<GetChannelInfoResp>> CheckAndGetChannelInfoAsync(string channelCode = "", string devCode = "")
        {
            GetChannelInfoResp resp;
            // Rejected only when both are empty; the response is built here with just a message
            // set.
            if (string.IsNullOrEmpty(channelCode) && string.IsNullOrEmpty(devCode))
            {
                return new WebAPIResponse<GetChannelInfoResp>()
                {
                    Message = "单位代码和设备码不能为空"
                };
            }

            bool isServer = false;
            if (!string.IsNullOrEmpty(channelCode))
            {
                // Any input containing a scheme is treated as a server address and used unchanged.
                if (channelCode.Contains("https://") || channelCode.Contains("http://"))
                {
                    isServer = true;
                }
                else if (Regex.IsMatch(channelCode, 
                    @"^((2[0-4]\d|25[0-5]|[1]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[1]?\d\d?)\:([1-9]|[1-9][0-9]|[1-9][0-9][0-9]|[1-9][0-9][0-9][0-9]|[1-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]|6553[0-5])$")
                    || Regex.IsMatch(channelCode, 
                    @"^((2[0-4]\d|25[0-5]|[1]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[1]?\d\d?)$"))
                {
                    isServer = true;
                    channelCode = "http://" + channelCode;
                }
            }

            WebAPIResponse<GetChannelInfoResp> response = new WebAPIResponse<GetChannelInfoResp>();
            if (isServer)
            {
                // A server address is queried directly with only the device code, so the channel
                // code comes back from that server.
                response = await GetChannelInfoAsync(channelCode, "", devCode);
            }
            else
            {
                // A plain channel code is resolved against the startup address, not the current
                // business server.
                response = await GetChannelInfoAsync(OriginalURIHttps, channelCode, devCode);
            }
            // Configuration changes only on success with a non-null body; any other response is
            // returned untouched.
            if (response.Code == ErrorCode.Success && (resp = response.Response) != null)
            {
                ResetChannelInfo(resp, isServer, channelCode, devCode);
            }
            return response;
        }

        private Task<WebAPIResponse<GetChannelInfoResp>> GetChannelInfoAsync(string uriHttps, string channelCode = "", string devCode = "")
        {
            var client = new RestClient($"{uriHttps}/{RestAPIHelper.URI_PROJECT}/channel/getChannelInfo");
            var request = new RestRequest(Method.GET);
            if (!string.IsNullOrEmpty(channelCode)) request.AddParameter("channelCode", channelCode);
            if (!string.IsNullOrEmpty(devCode)) request.AddParameter("devCode", devCode);
            return RestAPIHelper.ExecuteRestAPIAsync<GetChannelInfoResp>(client, request, "GetChannelInfoAsync");
        }

        /// <summary>
        /// 根据用户获取单位信息
        /// </summary>
        /// <param name="uuid">用户uuid</param>
        public async Task<WebAPIResponse<GetChannelInfoResp>> GetUserChannelInfoAsync(string uuid)
        {
            GetChannelInfoResp resp;
            if (string.IsNullOrEmpty(uuid))
            {
                return new WebAPIResponse<GetChannelInfoResp>()
                {
                    Message = "用户id不能为空"
                };
            }

            // Uses whatever address RestAPIHelper currently holds, which may be the business
            // server.
            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/channel/getUserChannelInfo");
            var request = new RestRequest(Method.GET);
            request.AddParameter("userUuid", uuid);
            
            var response = await RestAPIHelper.ExecuteRestAPIAsync<GetChannelInfoResp>(client, request, "GetUserChannelInfoAsync");
            if (response.Code == ErrorCode.Success && (resp = response.Response) != null)
            {
                // Passes the stored DevCode so it survives the reset. The empty channel code means
                // ChannelCode falls back to empty when the reply has none, and ManualServerAddress
                // is cleared.
                ResetChannelInfo(resp, false, "", DevCode);
            }
            return response;
        }

        private void ResetChannelInfo(GetChannelInfoResp resp, bool isServer = false, string channelCode = "", string devCode = "")
        {
            
            // Assigned first because its setter re-initializes RestAPIHelper. A server lookup
            // keeps the typed address; otherwise the reply's channelUrl is used, falling back to
            // the startup address when empty.
            BusinessURIHttps = isServer ? channelCode 
                : string.IsNullOrEmpty(resp.channelUrl) ? OriginalURIHttps : resp.channelUrl;
            ManualServerAddress = isServer ? channelCode : "";
            // For a server lookup, the reply's code is taken even if empty, since the input was an
            // address rather than a code.
            ChannelCode = isServer ? resp.channelCode 
                : string.IsNullOrEmpty(resp.channelCode) ? channelCode : resp.channelCode;
            ChannelId = resp.channelId;
            // Overwrites any earlier device code, including with an empty one.
            DevCode = devCode;
            EnableWeChat = resp.enableWechat;
            EnablePhone = resp.enablePhone;
            EnablePwd = resp.enablePwd;
            EnableReg = resp.enableReg;
        }

        /// <summary>
        /// 获取设备扫码登录的二维码地址
        /// </summary>
        public string GetDeviceQRCode(string devCode)
        {
            // Built on the startup address rather than the business server; devCode is inserted as
            // given, without escaping.
            return $"{OriginalURIHttps}/weldarex-examine/login/scanAuth?devCode={devCode}";
        }
    }

    public class GetBusinessURLResp
    {
        public string channelUrl { get; set; }
        public string channelName { get; set; }
        public string channelId { get; set; }
    }

    class CheckDeviceValidResp
    {
        public string channelCode { get; set; }
    }

    /// <summary>
    /// Reply of the getChannelInfo and getUserChannelInfo calls. ResetChannelInfo copies every
    /// field except channelName into configuration.
    /// </summary>
    public class GetChannelInfoResp
    {
        public string channelId { get; set; }
        public string channelCode { get; set; }
        public string channelName { get; set; }
        public string channelUrl { get; set; }
        public bool enableWechat { get; set; }
        public bool enablePhone { get; set; }
        public bool enablePwd { get; set; }
        public bool enableReg { get; set; }
    }
}
