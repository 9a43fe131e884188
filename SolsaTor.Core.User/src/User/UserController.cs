/*
 * Keeps the signed-in user's identity and profile in one shared controller and talks to the
 * account REST endpoints for login, registration, binding, merging, profile editing and account
 * closing. The user's UUID and the most recent login type are kept in the configuration manager,
 * and profile rows are kept in UserDbContext. CurrentUserInfo holds the loaded row. Successful
 * login calls go through LoginAsync, which calls UpdateUserResp to insert or update the local row,
 * point CurrentUserInfo at it and store the UUID. After that, LoginAsync publishes a LoginEvent.
 * Logging out publishes a LogoutEvent, and the controller's own subscription clears the stored
 * UUID and CurrentUserInfo.
 */
using SolsaTor.Core.Common;
using SolsaTor.Core.Controllers.Login;
using SolsaTor.Core.Users.Enums;
using SolsaTor.Core.Users.Events;
using SolsaTor.Core.Web;
using SelreLix.Core.Configuration;
using SelreLix.Core.Events;
using SelreLix.Core.Mvvm;
using RestSharp;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Linq;

namespace SolsaTor.Core.User
{
    /// <summary>
    /// Singleton reached through Instance or Init. It derives from NotifyPropertyChanged so that
    /// changes to CurrentUserInfo can be observed through SetProperty.
    /// </summary>
    public class UserController : NotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until Init runs the first time. Both Instance and Init test it for null, and
        /// Init assigns it.
        /// </summary>
        private static UserController _instance;

        public static UserController Instance
        {
            get
            {
                // On first access, the controller is built with the default configuration manager
                // and the project path from RestAPIHelper. Calling Init beforehand lets a caller
                // supply other values.
                if (_instance == null)
                {
                    Init(RestAPIHelper.ConfigurationManager, RestAPIHelper.URI_PROJECT);
                }

                return _instance;
            }
        }

        private IConfigurationManager configurationManager;

        /// <summary>
        /// Private, so the only way to create an instance is through Init.
        /// </summary>
        private UserController()
        {
            // Each instance subscribes to logout once. The handler writes UserUUID through
            // configurationManager, so it relies on Init having set that field.
            EventBus.Instance.Subscribe<LogoutEvent>(e =>
            {
                UserUUID = string.Empty;
                CurrentUserInfo = null;
            });
        }

        /// <summary>
        /// Safe to call more than once. A later call only swaps the configuration manager and API
        /// path on the existing instance; it does not reload the database or the user.
        /// </summary>
        public static UserController Init(IConfigurationManager configurationManager, string apiURL)
        {
            if (_instance != null)
            {
                _instance.configurationManager = configurationManager;
                _instance.API_URL = apiURL;
            }
            else
            {
                // The database is initialized before the instance exists, because GetUser on the
                // next lines queries UserDbContext.
                UserDbContext.Instance.Init();

                // The object initializer sets configurationManager before GetUser runs, and
                // GetUser reads UserUUID from it. If the order is reversed, GetUser dereferences a
                // null manager.
                _instance = new UserController { configurationManager = configurationManager, API_URL = apiURL };
                // Loads the stored user so CurrentUserInfo is filled at startup. If no UUID is
                // stored, CurrentUserInfo stays null.
                _instance.GetUser();
            }

            return _instance;
        }

        /// <summary>
        /// Path segment placed between RestAPIHelper.URI_HTTPS and each endpoint, for example
        /// URI_HTTPS/API_URL/login/login.
        /// </summary>
        public string API_URL { get; private set; }

        /// <summary>
        /// Persisted under the key "UserUUID" in the configuration manager, so it survives
        /// restarts. A missing entry reads back as an empty string, which the methods below treat
        /// as "no user".
        /// </summary>
        public string UserUUID
        {
            get
            {
                return configurationManager.Get("UserUUID", string.Empty);
            }
            private set
            {
                configurationManager.Set("UserUUID", value);
            }
        }

        private UserInfo _currentUserInfo;
        /// <summary>
        /// Only this class can set it. Assignment goes through SetProperty, so the property-change
        /// mechanism of NotifyPropertyChanged is used.
        /// </summary>
        public UserInfo CurrentUserInfo
        {
            get { return _currentUserInfo; }
            private set { SetProperty(ref _currentUserInfo, value); }
        }

        /// <summary>
        /// The enum is stored as an int under this key. If nothing is stored, it reads back as
        /// LoginType.Unknown.
        /// </summary>
        private const string LATEST_LOGIN_TYPE_KEY = "__LatestLoginType";
        public LoginType LatestLoginType
        {
            get { return (LoginType)configurationManager.Get(LATEST_LOGIN_TYPE_KEY, (int)LoginType.Unknown); }
            private set
            {
                configurationManager.Set(LATEST_LOGIN_TYPE_KEY, (int)value);
            }
        }

        /// <summary>
        /// Does not clear state directly. It publishes a LogoutEvent with the kick-out code, and
        /// the subscription made in the constructor clears UserUUID and CurrentUserInfo.
        /// </summary>
        public void Logout()
        {
            EventBus.Instance.Publish(new LogoutEvent { Code = ErrorCode.LOGIN_MSG_KICKOUT });
        }

        /// <summary>
        /// 如果为空则为当前用户Info
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public UserInfo GetUser(string uuid = "")
        {
            // An empty argument means the current user, whose UUID comes from configuration.
            // GetUser also has a side effect: it always sets CurrentUserInfo to the row it
            // returns. If a different UUID is requested, the cached object is dropped and the row
            // for that UUID is loaded instead, or null if there is none.
            if (string.IsNullOrEmpty(uuid))
                uuid = UserUUID;

            if (string.IsNullOrEmpty(uuid))
                CurrentUserInfo = null;
            else
            {
                // Reuses the cached object only when its UUID matches. Asking for user "B" while
                // "A" is cached resets the cache and queries the database for "B".
                if (uuid != CurrentUserInfo?.UUID)
                    CurrentUserInfo = null;

                if (CurrentUserInfo == null)
                    CurrentUserInfo = UserDbContext.Instance.GetEntity<UserInfo>(u => u.UUID == uuid);
            }

            return CurrentUserInfo;
        }

        #region RestAPI

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="mobilePhone"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<object>> SendVCodeAsync(string mobilePhone)
        {
            var response = new WebAPIResponse<object>();

            // Checked locally so that an empty phone number never reaches the server. The returned
            // response then carries only a message, with Code left at the default set by the
            // WebAPIResponse constructor.
            if (string.IsNullOrEmpty(mobilePhone))
                response.Message = "手机号不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/baseLogin/sendVcode");
                var request = new RestRequest(Method.GET);
                request.AddParameter("mobilePhone", mobilePhone);

                // Only asks the server to send a code. Nothing local changes; the code is used
                // later by VCodeLoginAsync, CheckVCodeAsync, BindMobilePhoneAsync or
                // CloseUserAccoutWithPhoneAsync.
                response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(SendVCodeAsync));
            }

            return response;
        }

        /// <summary>
        /// 使用uuid登录
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<LoginResp>> UuidLoginAsync(string uuid)
        {
            // Also used after WeChat sign-in and after an account merge to log in as a known UUID.
            // Like the other login paths, it goes through LoginAsync, so success updates the local
            // user and publishes LoginEvent.
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(uuid))
                response.Message = "请先登录账号";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/login");
                var request = new RestRequest(Method.GET);
                request.AddParameter("uuid", uuid);
                response = await LoginAsync(client, request);
            }

            return response;
        }

        /// <summary>
        /// When validation fails, the message names the phone number if it is empty and the code
        /// otherwise. If both are empty, only the phone number is reported.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> VCodeLoginAsync(string mobilePhone, string vCode,
            string channelCode,
            string phoneBrand = "",
            string phoneModel = "",
            string phoneSystem = "",
            string phoneVersion = "")
        {
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(mobilePhone) || string.IsNullOrEmpty(vCode))
                response.Message = $"{(string.IsNullOrEmpty(mobilePhone) ? "手机号" : "验证码")}不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/vcodelogin");
                var request = new RestRequest(Method.GET);
                request.AddParameter("mobilePhone", mobilePhone);
                request.AddParameter("vcode", vCode);

                // channelCode is sent only when present. The four device fields are always sent,
                // even as empty strings.
                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }

                request.AddParameter("phoneSys", phoneSystem);
                request.AddParameter("phoneVersion", phoneVersion);
                request.AddParameter("phoneBrand", phoneBrand);
                request.AddParameter("phoneModel", phoneModel);

                // LatestLoginType is recorded only after LoginAsync reports success, so a failed
                // attempt keeps the previous value.
                response = await LoginAsync(client, request);
                if (response.Code == ErrorCode.Success)
                    LatestLoginType = LoginType.MobilePhone;
            }

            return response;
        }

        /// <summary>
        /// Works in two steps. First it exchanges the code for an access token and a uuid. Then it
        /// logs in with that uuid. The token fields are stored only after the second step succeeds,
        /// because UpdateWeChatToken writes to whatever row GetUser returns, and that row only
        /// exists after login.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> WeChatLoginAsync(string code,
            string phoneBrand = "",
            string phoneModel = "",
            string phoneSystem = "",
            string phoneVersion = "")
        {
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(code))
                response.Message = "微信code不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/weixinapp/getAccessTokenByCode");
                var request = new RestRequest(Method.GET);
                request.AddParameter("code", code);
                request.AddParameter("phoneSys", phoneSystem);
                request.AddParameter("phoneVersion", phoneVersion);
                request.AddParameter("phoneBrand", phoneBrand);
                request.AddParameter("phoneModel", phoneModel);

                var tokenResponse = await RestAPIHelper.ExecuteRestAPIAsync<GetAccessTokenByCodeResp>(client, request, nameof(WeChatLoginAsync));
                // If the token call fails, its message is passed on only when it is non-empty.
                // Otherwise the caller gets a response whose Code was never changed from the
                // default.
                if (tokenResponse.Code == ErrorCode.Success)
                {
                    if (tokenResponse.Response != null)
                    {
                        response = await UuidLoginAsync(tokenResponse.Response.uuid);
                        if (response.Code == ErrorCode.Success && tokenResponse.Response != null)
                        {
                            UpdateWeChatToken(tokenResponse.Response);
                            LatestLoginType = LoginType.WeChat;
                        }
                    }
                    else
                        response.Message = "获取微信token失败";
                }
                else if (!string.IsNullOrEmpty(tokenResponse.Message))
                    response.Message = tokenResponse.Message;

            }

            return response;
        }

        /// <summary>
        /// Same login endpoint as UuidLoginAsync, but sent as a POST with the appleId parameter.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> AppleLoginAsync(string appleId)
        {
            var response = new WebAPIResponse<LoginResp>();
            if (string.IsNullOrEmpty(appleId))
                response.Message = "Apple Id不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/login");
                var request = new RestRequest(Method.POST);
                request.AddParameter("appleId", appleId);
                response = await LoginAsync(client, request);
                if (response.Code == ErrorCode.Success)
                {
                    LatestLoginType = LoginType.AppleId;
                }
            }

            return response;
        }

        /// <summary>
        /// Shared success path for every login flavour. The local row is written first, so
        /// CurrentUserInfo is already filled when LoginEvent is published. A success code with no
        /// user payload is kept as it is, but the message is replaced so callers can see that the
        /// data was empty.
        /// </summary>
        private async Task<WebAPIResponse<LoginResp>> LoginAsync(RestClient client, RestRequest request)
        {
            var response = await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(LoginAsync));
            if (response.Code == ErrorCode.Success)
            {
                if (response.Response != null && response.Response.user != null)
                {
                    UpdateUserResp(response.Response.user);
                    EventBus.Instance.Publish(new LoginEvent(CurrentUserInfo));
                }
                else
                {
                    response.Message = "返回用户数据为空";
                }
            }

            return response;
        }


        /// <summary>
        /// 校验验证码
        /// </summary>
        /// <param name="mobilePhone"></param>
        /// <param name="vCode"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<LoginResp>> CheckVCodeAsync(string mobilePhone, string vCode)
        {
            // Performs no local validation and changes no local state; it only returns the
            // server's verdict on the code.
            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/baseLogin/checkVcode");
            var request = new RestRequest(Method.GET);
            request.AddParameter("mobilePhone", mobilePhone);
            request.AddParameter("vcode", vCode);

            return await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(CheckVCodeAsync));
        }

        /// <summary>
        /// 绑定手机号
        /// </summary>
        /// <param name="userUuid"></param>
        /// <param name="mobilePhone"></param>
        /// <param name="vCode"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<BindMobilePhoneResp>> BindMobilePhoneAsync(string userUuid, string mobilePhone, string vCode, string channelCode)
        {
            // The three required fields are checked in order: user id, then phone, then code. Only
            // the first one that is missing is reported.
            var response = new WebAPIResponse<BindMobilePhoneResp>();

            if (string.IsNullOrEmpty(userUuid))
                response.Message = "用户id不能为空";
            else if (string.IsNullOrEmpty(mobilePhone))
                response.Message = "手机号不能为空";
            else if (string.IsNullOrEmpty(vCode))
                response.Message = "验证码不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/baseLogin/bindMobilePhone");
                var request = new RestRequest(Method.POST);
                request.AddParameter("userUuid", userUuid);
                request.AddParameter("mobilePhone", mobilePhone);
                request.AddParameter("vcode", vCode);

                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }

                response = await RestAPIHelper.ExecuteRestAPIAsync<BindMobilePhoneResp>(client, request, nameof(BindMobilePhoneAsync));

                // On success, only the local copy's phone field is updated, and only if the
                // current user row exists.
                if (response.Code == ErrorCode.Success)
                    UpdateMobilePhone(mobilePhone);
            }

            return response;
        }

        /// <summary>
        /// 绑定帐号
        /// </summary>
        /// <param name="userUuid"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<object>> BindUserNameAsync(string userUuid, string userName, string password, bool registerFlag, string channelCode)
        {
            var response = new WebAPIResponse<object>();

            if (string.IsNullOrEmpty(userUuid))
                response.Message = "用户id不能为空";
            else if (string.IsNullOrEmpty(userName))
                response.Message = "用户名不能为空";
            else if (string.IsNullOrEmpty(password))
                response.Message = "密码不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/baseLogin/bindUserName");
                var request = new RestRequest(Method.POST);
                request.AddParameter("userUuid", userUuid);
                request.AddParameter("userName", userName);
                // The password is never sent as typed. It is hashed together with the user name
                // appended, so "abc123" for user "tom" is sent as EncryptString("abc123tom").
                // PwdRegisterAsync, PwdLoginAsync and CloseUserAccountWithPwdAsync use the same
                // scheme.
                request.AddParameter("password", EncryptString(password + userName));
                // The bool is sent as 1 or 0.
                request.AddParameter("registerFlag", Convert.ToInt32(registerFlag));
                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }

                response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(BindUserNameAsync));

                if (response.Code == ErrorCode.Success)
                    UpdateUserName(userName);
            }

            return response;
        }

        /// <summary>
        /// 合并帐号
        /// </summary>
        /// <param name="mergedUserUuid">被合并的用户uuid</param>
        /// <param name="keepUserUuid">保留用户的uuid</param>
        /// <returns></returns>
        public async Task<WebAPIResponse<LoginResp>> MergeAccountAsync(string mergedUserUuid, string keepUserUuid, bool hasWeChat,
             string channelCode)
        {
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(mergedUserUuid))
            {
                response.Message = "被合并用户id不能为空";
            }
            else if (string.IsNullOrEmpty(keepUserUuid))
            {
                response.Message = "留存用户id不能为空";
            }
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/baseLogin/mergeAccount");
                var request = new RestRequest(Method.POST);
                // orgUserUuid receives the account being merged away, and srcUserUuid receives the
                // one kept.
                request.AddParameter("orgUserUuid", mergedUserUuid);
                request.AddParameter("srcUserUuid", keepUserUuid);
                // 是否合并的微信账号参数
                request.AddParameter("has_wechat", hasWeChat);

                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }
                response = await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(MergeAccountAsync));

                // A success code, and also the not-logged-in code, trigger a fresh login as the
                // kept user. In either case the caller receives the login response, not the merge
                // response.
                if (response.Code == ErrorCode.Success || response.Code == ErrorCode.LOGIN_MSG_NOLOGIN)
                {
                    response = await UuidLoginAsync(keepUserUuid);
                }
            }

            return response;
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <returns></returns>
        public async Task<WebAPIResponse<LoginResp>> UpdateUserInfoAsync(string uuid,
            string nickName,
            Gender gender,
            DateTime birth,
            UserLocation addressCode,
            string height,
            string weight)
        {
            var response = new WebAPIResponse<LoginResp>();
            if (string.IsNullOrEmpty(uuid))
                response.Message = "用户id不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/updateUserInfo");
                var request = new RestRequest(Method.POST);
                request.AddParameter("userUuid", uuid);
                request.AddParameter("nickName", nickName);
                request.AddParameter("userGender", (int)gender);
                // The birth date is sent as milliseconds divided by 1000, that is in seconds. This
                // matches ConvertSecondsToDateTime, which UpdateUserResp uses when reading
                // user_birth back.
                request.AddParameter("userBirth", TimeConverter.ConvertDateTimeToMilliseconds(birth) / 1000);
                // The location enum is sent as its numeric text; a member with value 11 becomes
                // "11". UpdateUserResp turns numeric text back into an address through
                // AddressHelper.
                request.AddParameter("userAddress", ((int)addressCode).ToString());
                request.AddParameter("height", height);
                request.AddParameter("weight", weight);

                response = await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(UpdateUserInfoAsync));
                // On success, the server's returned user replaces the local fields. UpdateUserResp
                // ignores a null user.
                if (response.Code == ErrorCode.Success && response.Response != null)
                    UpdateUserResp(response.Response.user);
            }

            return response;
        }

        /// <summary>
        /// Uses the stored UserUUID, not a parameter.
        /// </summary>
        public async Task<WebAPIResponse<UserQRCodeResp>> GetUserQRCodeAsync()
        {
            var response = new WebAPIResponse<UserQRCodeResp>();
            if (string.IsNullOrEmpty(UserUUID))
                response.Message = "用户id不能为空";
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/userQRcode");
                var request = new RestRequest(Method.GET);
                request.AddParameter("userUuid", UserUUID);

                response = await RestAPIHelper.ExecuteRestAPIAsync<UserQRCodeResp>(client, request, nameof(GetUserQRCodeAsync));
                // The response Code is not checked; any non-empty user_qrcode in the response is
                // saved locally.
                if (response.Response != null && !string.IsNullOrEmpty(response.Response.user_qrcode))
                    UpdateQRCode(response.Response.user_qrcode);
            }

            return response;
        }

        /// <summary>
        /// Logs in with a device code, through the shared LoginAsync path, and records QRCode as
        /// the latest login type on success.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> ScanDeviceLoginAsync(string devCode)
        {
            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/scanDevLogin");
            var request = new RestRequest(Method.GET);
            request.AddParameter("devCode", devCode);

            var response = await LoginAsync(client, request);
            if (response.Code == ErrorCode.Success)
            {
                LatestLoginType = LoginType.QRCode;
            }

            return response;
        }

        /// <summary>
        /// Applies the same length rules as PwdLoginAsync: a user name of at most 18 characters and
        /// a password of 6 to 18 characters. A 5-character password is rejected before any request
        /// is made. Registration does not go through LoginAsync, so no local user is stored and no
        /// LoginEvent is sent.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> PwdRegisterAsync(string userName, string password,
            string channelCode = "", string devCode = "")
        {
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(userName))
            {
                response.Message = "用户名不能为空";
            }
            else if (userName.Length > 18)
            {
                response.Message = "用户名不能超过18位字符";
            }
            else if (string.IsNullOrEmpty(password))
            {
                response.Message = "密码不能为空";
            }
            else if (password.Length < 6 || password.Length > 18)
            {
                response.Message = "密码需在6~18位字符之间";
            }
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/registerUser");

                var request = new RestRequest(Method.POST);
                request.AddParameter("userName", userName);
                request.AddParameter("password", EncryptString(password + userName));

                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }

                if (!string.IsNullOrEmpty(devCode))
                {
                    request.AddParameter("devCode", devCode);
                }

                response = await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(PwdRegisterAsync));
            }

            return response;
        }

        /// <summary>
        /// The user name and password are checked locally before the request. The hashed password
        /// is then sent by GET to the same endpoint used by UuidLoginAsync.
        /// </summary>
        public async Task<WebAPIResponse<LoginResp>> PwdLoginAsync(string userName, string password,
            string channelCode = "", string devCode = "")
        {
            var response = new WebAPIResponse<LoginResp>();

            if (string.IsNullOrEmpty(userName))
            {
                response.Message = "用户名不能为空";
            }
            else if (userName.Length > 18)
            {
                response.Message = "用户名不能超过18位字符";
            }
            else if (string.IsNullOrEmpty(password))
            {
                response.Message = "密码不能为空";
            }
            else if (password.Length < 6 || password.Length > 18)
            {
                response.Message = "密码需在6~18位字符之间";
            }
            else
            {
                var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/login/login");

                var request = new RestRequest(Method.GET);
                request.AddParameter("userName", userName);
                request.AddParameter("password", EncryptString(password + userName));

                if (!string.IsNullOrEmpty(channelCode))
                {
                    request.AddParameter("channelCode", channelCode);
                }

                if (!string.IsNullOrEmpty(devCode))
                {
                    request.AddParameter("devCode", devCode);
                }

                response = await LoginAsync(client, request);
                if (response.Code == ErrorCode.Success)
                {
                    LatestLoginType = LoginType.UserName;
                }
            }

            return response;
        }

        /// <summary>
        /// 验证码注销帐号
        /// </summary>
        /// <returns></returns>
        public async Task<WebAPIResponse<object>> CloseUserAccoutWithPhoneAsync(string mobilePhone,
            string vCode, string channelCode)
        {
            if (string.IsNullOrEmpty(mobilePhone))
            {
                return new WebAPIResponse<object>()
                {
                    Message = "手机号不能为空"
                };
            }

            if (string.IsNullOrEmpty(vCode))
            {
                return new WebAPIResponse<object>()
                {
                    Message = "验证码不能为空"
                };
            }

            // The base path here is RestAPIHelper.URI_PROJECT rather than API_URL. The two differ
            // only if Init was called with another path.
            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/baseLogin/closeUserAccount");
            // No method is given, so RestSharp's default method for RestRequest is used.
            var request = new RestRequest();
            request.AddParameter("mobilePhone", mobilePhone);
            request.AddParameter("vcode", vCode);

            if (!string.IsNullOrEmpty(channelCode))
            {
                request.AddParameter("channelCode", channelCode);
            }

            var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(CloseUserAccoutWithPhoneAsync));
            // A successful close logs out locally through the LogoutEvent, which clears the stored
            // UUID and CurrentUserInfo.
            if (response.Code == ErrorCode.Success)
            {
                Logout();
            }

            return response;
        }

        /// <summary>
        /// 密码注销帐号
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="channelCode"></param>
        /// <returns></returns>
        public async Task<WebAPIResponse<object>> CloseUserAccountWithPwdAsync(string userName,
            string password, string channelCode)
        {
            if (string.IsNullOrEmpty(userName))
            {
                return new WebAPIResponse<object>()
                {
                    Message = "用户名不能为空"
                };
            }

            if (string.IsNullOrEmpty(password))
            {
                return new WebAPIResponse<object>()
                {
                    Message = "密码不能为空"
                };
            }

            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/baseLogin/closeUserAccount");
            var request = new RestRequest();
            request.AddParameter("userName", userName);
            // Hashed with the user name appended, just as at registration and login.
            request.AddParameter("password", EncryptString(password + userName));

            if (!string.IsNullOrEmpty(channelCode))
            {
                request.AddParameter("channelCode", channelCode);
            }

            var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, nameof(CloseUserAccountWithPwdAsync));
            if (response.Code == ErrorCode.Success)
            {
                Logout();
            }

            return response;
        }

        /// <summary>
        /// 获取同步的UserInfo
        /// </summary>
        /// <returns></returns>
        public async Task<WebAPIResponse<LoginResp>> GetSyncUserInfoAsync()
        {
            // Requires a loaded user, but does not check the stored UUID.
            if (CurrentUserInfo == null)
                return new WebAPIResponse<LoginResp>() { Message = "请先登录账号" };

            var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{RestAPIHelper.URI_PROJECT}/baseLogin/getSyncUserInfo");
            var request = new RestRequest();
            // Each identifier is sent only when it is non-empty, so a user with no phone number or
            // AppleId sends just the fields it has.
            if (!string.IsNullOrEmpty(CurrentUserInfo.UUID))
                request.AddParameter("userUuid", CurrentUserInfo.UUID);
            if (!string.IsNullOrEmpty(CurrentUserInfo.UnionId))
                request.AddParameter("unionId", CurrentUserInfo.UnionId);
            if (!string.IsNullOrEmpty(CurrentUserInfo.MobilePhone))
                request.AddParameter("mobilePhone", CurrentUserInfo.MobilePhone);
            if (!string.IsNullOrEmpty(CurrentUserInfo.AppleId))
                request.AddParameter("appleId", CurrentUserInfo.AppleId);

            var response = await RestAPIHelper.ExecuteRestAPIAsync<LoginResp>(client, request, nameof(GetSyncUserInfoAsync));
            if (response.Code == ErrorCode.Success && response.Response != null)
            {
                UpdateUserResp(response.Response.user);
            }

            return response;
        }
        #endregion RestAPI

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string EncryptString(string str)
        {
            // Returns the MD5 digest of the UTF-8 bytes of the input as lowercase hexadecimal,
            // always 32 characters for the 16-byte digest. The same input always gives the same
            // text, which is why the server can compare hashes.
            MD5 md5 = MD5.Create();//实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            byte[] encryptdata = md5.ComputeHash(bytes);
            var sb = new StringBuilder();
            foreach (var b in encryptdata)
            {
                // "x2" writes two lowercase hex digits per byte, padding with zero, so byte 10
                // becomes "0a".
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reports true when any of nickname, gender or birth date is unset. Unset means an empty
        /// nickname, Gender.Unknown, or DateTime.MinValue, the value produced when no birth date
        /// was filled in.
        /// </summary>
        public bool IsInfoEmpty(UserInfo user)
        {
            if (user == null)
                return false;

            return string.IsNullOrEmpty(user.NickName)
                || user.Gender == Gender.Unknown
                || user.Birth == DateTime.MinValue;
        }

        /// <summary>
        /// Copies a server user into the local row for the same UUID. The row is inserted if
        /// missing and updated otherwise. The method then stores the UUID as the current user.
        /// Every field is overwritten, so a null in the response clears the matching local value.
        /// </summary>
        private void UpdateUserResp(UserResp userResp)
        {
            if (userResp == null)
                return;

            // Called with the response UUID, so it also switches CurrentUserInfo to that user's
            // row, or to null when no local row exists yet.
            var userInfo = GetUser(userResp.uuid);

            // When the row is new, the fresh object is not cached yet. The isNewUser branch below
            // therefore sets CurrentUserInfo after the insert.
            bool isNewUser = userInfo == null;
            if (isNewUser) userInfo = new UserInfo();

            userInfo.UUID = userResp.uuid;
            userInfo.Birth = TimeConverter.ConvertSecondsToDateTime(userResp.user_birth);
            userInfo.Education = userResp.user_education;
            // A gender missing from the response becomes Gender.Unknown, which IsInfoEmpty counts
            // as missing information.
            userInfo.Gender = userResp.user_gender.HasValue ? userResp.user_gender.Value : Gender.Unknown;
            userInfo.MobilePhone = userResp.user_phone;
            userInfo.NickName = userResp.nick_name;
            userInfo.UserLogo = userResp.user_logo;
            userInfo.UserName = userResp.user_name;
            userInfo.OpenId = userResp.app_openid;

            // Numeric location text, such as "11", is cast to UserLocation and passed to
            // AddressHelper.GetAddress. Enum.ToObject accepts values that are not defined in the
            // enum. Non-numeric or empty text is stored unchanged.
            if (!string.IsNullOrEmpty(userResp.user_location) && int.TryParse(userResp.user_location, out int address_value))
                userInfo.UserLocation = AddressHelper.GetAddress((UserLocation)Enum.ToObject(typeof(UserLocation), address_value));
            else
                userInfo.UserLocation = userResp.user_location;

            userInfo.Height = userResp.height;
            userInfo.Weight = userResp.weight;
            userInfo.UnionId = userResp.union_id;
            userInfo.AppleId = userResp.apple_id;


            // For an existing user, GetUser already returned the cached CurrentUserInfo object and
            // it was changed in place. In that case only the database update is needed.
            if (isNewUser)
            {
                UserDbContext.Instance.InsertEntity(userInfo);
                CurrentUserInfo = userInfo;
            }
            else
                UserDbContext.Instance.UpdateEntity(userInfo);


            // Written last, so the stored UUID points to a user that already has a row in the
            // database.
            UserUUID = userResp.uuid;
        }

        /// <summary>
        /// Targets the user found through the stored UUID. It writes to the database only when a
        /// row exists and the phone number actually differs.
        /// </summary>
        private void UpdateMobilePhone(string mobilePhone)
        {
            var userInfo = GetUser();
            if (userInfo != null && userInfo.MobilePhone != mobilePhone)
            {
                userInfo.MobilePhone = mobilePhone;
                UserDbContext.Instance.UpdateEntity(userInfo);
            }
        }

        /// <summary>
        /// Follows the same pattern as UpdateMobilePhone: it writes the database only when the user
        /// name changes.
        /// </summary>
        private void UpdateUserName(string userName)
        {
            var userInfo = GetUser();
            if (userInfo != null && userInfo.UserName != userName)
            {
                userInfo.UserName = userName;
                UserDbContext.Instance.UpdateEntity(userInfo);
            }
        }

        /// <summary>
        /// Internal rather than private, so other types in the assembly can also set the QR code.
        /// It writes only when the value changes.
        /// </summary>
        internal void UpdateQRCode(string qrcode)
        {
            var userInfo = GetUser();
            if (userInfo != null && userInfo.QRCode != qrcode)
            {
                userInfo.QRCode = qrcode;
                UserDbContext.Instance.UpdateEntity(userInfo);
            }
        }

        /// <summary>
        /// Overwrites all three token fields without comparing them first. It does nothing if there
        /// is no current user row.
        /// </summary>
        private void UpdateWeChatToken(GetAccessTokenByCodeResp resp)
        {
            var userInfo = GetUser();
            if (userInfo != null)
            {
                userInfo.AccessToken = resp.access_token;
                userInfo.ExpiresIn = resp.expires_in;
                userInfo.RefreshToken = resp.refresh_token;
                UserDbContext.Instance.UpdateEntity(userInfo);
            }
        }

        /// <summary>
        /// 更新有效期
        /// </summary>
        public void UpdateValidDate(string validDate)
        {
            // Writes only when the value differs. With no current user, the call has no effect.
            var userInfo = GetUser();
            if (userInfo != null && userInfo.ValidDate != validDate)
            {
                userInfo.ValidDate = validDate;
                UserDbContext.Instance.UpdateEntity(userInfo);
            }
        }
    }
}
