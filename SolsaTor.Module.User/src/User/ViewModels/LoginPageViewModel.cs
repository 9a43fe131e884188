/*
 * Drives the login page. It offers verification-code or password login, WeChat authorization and
 * Sign in with Apple, and every path requires the user to accept the agreement first.
 * UpdateLoginType reads BusinessController and platform checks to decide which modes are shown and
 * which command LoginCommand holds. It runs on initialization and again on back navigation. A
 * WeChat login is a round trip: the command opens WeChat and shows a loading dialog. The
 * AuthorizationResponsed handler then exchanges the returned code, while OnResume dismisses the
 * dialog if the app resumes without a response.
 */
using SolsaTor.Core.Business;
using SolsaTor.Core.Controllers.Login;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SelreLix.Core.Commands;
using Prism.Commands;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using SolsaTor.Module.Users.ViewModels;
using WeChat.Core;
using WeChat.Core.Resp;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SelreLix.Xamarin.Services;

namespace SolsaTor.Module.User.ViewModels
{
    public class LoginPageViewModel: LoginPageViewModelBase
    {
        /// <summary>
        /// Subscribed in the constructor and unsubscribed in LoginSucceed, so authorization
        /// responses that arrive after a successful login no longer start another login.
        /// </summary>
        private IWeChatHelper _weChatHelper;
        private string userName;
        private string password;
        private bool enablePhone;
        private bool enableReg;
        private bool enableWeChat;
        private bool loginWithThirdParty;
        private bool signInWithApple;
        /// <summary>
        /// Backing field for LoginCommand. It is swapped between the verification-code command and
        /// the password command, and its setter raises change notification so the bound button
        /// picks up the new command.
        /// </summary>
        private ICommand loginCommand;

        public string AppName => AppInfo.Name;

        public bool IsAgreementChecked
        {
            get => _isAgreementChecked;
            set => this.SetProperty(ref _isAgreementChecked, value);
        }

        public bool EnableWeChat
        {
            get => enableWeChat;
            set => this.SetProperty(ref enableWeChat, value);
        }

        public bool SignInWithApple
        {
            get => signInWithApple;
            set => this.SetProperty(ref signInWithApple, value);
        }

        public bool LoginWithThirdParty
        {
            get => loginWithThirdParty;
            set => this.SetProperty(ref loginWithThirdParty, value);
        }

        public bool IsPassword
        {
            get => isPassword;
            set => this.SetProperty(ref isPassword, value);
        }

        public string UserName
        {
            get => userName;
            set => this.SetProperty(ref userName, value);
        }

        public string Password
        {
            get => password;
            set => this.SetProperty(ref password, value);
        }

        public bool EnablePhone
        {
            get => enablePhone;
            set => this.SetProperty(ref enablePhone, value);
        }

        public bool EnableReg
        {
            get => enableReg;
            set => this.SetProperty(ref enableReg, value);
        }

        public ICommand ShowUserAgreementCommand { get; }

        public ICommand ShowPrivacyAgreementCommand { get; }

        public ICommand WeChatLoginCommand { get; }

        public ICommand AppleSignInCommand { get; }

        public ICommand LoginCommand
        {
            get => loginCommand;
            private set => this.SetProperty(ref loginCommand, value);
        }

        public ICommand ShowOrHidePasswordCommand { get; }

        public ICommand RegisterCommand { get; }

        /// <summary>
        /// Together with _returnFromWeChat this tracks a WeChat round trip. The pair is (true,
        /// false) once the request is sent and (false, true) once the response handler runs.
        /// OnResume dismisses the loading dialog only in the first state.
        /// </summary>
        private bool _loginWithWeChat = false;
        private bool _returnFromWeChat = false;
        private bool _isAgreementChecked = false;
        /// <summary>
        /// The password box starts masked; ShowOrHidePasswordCommand flips this value.
        /// </summary>
        private bool isPassword = true;
        public LoginPageViewModel(IWeChatHelper weChatHelper, IAppNavigationService navigationService)
            :base(navigationService)
        {
            _weChatHelper = weChatHelper;
            _weChatHelper.AuthorizationResponsed += WeChatHelper_AuthorizationResponsed;

            // This is a starting value only; UpdateLoginType replaces it on initialization
            // according to BusinessController.Instance.EnablePhone.
            LoginCommand = CreateVCodeLoginCommand();
            WeChatLoginCommand = new LockDelegateCommand(async () =>
            {
                if (!await CheckAgreement())return;

                // Both flags are cleared first and set only after RequestUserInfo returns without
                // throwing. A failed launch therefore leaves _loginWithWeChat false, and OnResume
                // ignores it.
                _loginWithWeChat = false;
                _returnFromWeChat = false;
                try
                {
                    _weChatHelper.RequestUserInfo();
                    _loginWithWeChat = true;
                    _returnFromWeChat = false;
                    // This dialog stays open until the authorization handler or the delayed check
                    // in OnResume dismisses it.
                    await Dialog.LoadingAsync("登录中");
                }
                catch(Exception ex)
                {
                    await Dialog.SnackbarAsync("打开微信失败: " + ex.Message);
                }
            });
            AppleSignInCommand = new LockDelegateCommand(async () =>
            {
                if (!await CheckAgreement())return;

                // The loading dialog opens before the service lookup. A missing service or a null
                // account falls through to the dismissal below with no message.
                await Dialog.LoadingAsync("登录中");
                var appleSignIn = DependencyService.Get<IAppleSignInService>();
                if(appleSignIn != null)
                {
                    var account = await appleSignIn.SignInAsync();
                    if(account != null)
                    {
                        // Only the Apple user id is sent; a non-empty Message in the response
                        // means the login failed.
                        var response = await UserController.Instance.AppleLoginAsync(account.UserId);
                        if (!string.IsNullOrEmpty(response.Message))
                            await Dialog.SnackbarAsync(response.Message);
                        else
                            await LoginSucceed(EnablePhone);
                    }
                }

                await Dialog.DismissLoadingAsync();
            });

            ShowUserAgreementCommand = new LockDelegateCommand(async () =>
            {
                // The page source is the HTTPS base address joined by "/" to the relative path
                // from UserModule.Configuration.
                await NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters
                {
                    {"Title", AppName + "用户协议"},
                    {"Source", RestAPIHelper.URI_HTTPS + "/" + UserModule.Configuration.UserAgreementUrl}
                });
            });
            ShowPrivacyAgreementCommand = new LockDelegateCommand(async () =>
            {
                await NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters
                {
                    {"Title", AppName + "隐私政策"},
                    {"Source", RestAPIHelper.URI_HTTPS + "/" + UserModule.Configuration.PrivacyAgreementUrl}
                });
            });
            // This is a plain Command rather than a LockDelegateCommand because the toggle is
            // synchronous.
            ShowOrHidePasswordCommand = new Command(() => IsPassword = !IsPassword);
            // This uses the constructor parameter; the command returns the navigation task so the
            // lock covers it.
            RegisterCommand = new LockDelegateCommand(() => navigationService.NavigateAsync("RegistrationPage"));
        }

        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            // This runs once here and again in OnNavigatedTo on back navigation, so settings
            // changed on other pages show up when the user returns.
            UpdateLoginType();                  // 更新登录方式
        }
        protected override async Task LoginSucceed(bool needMobilePhone = true)
        {
            // The base login handling completes before the WeChat handler is detached.
            await base.LoginSucceed(needMobilePhone);

            if (_weChatHelper != null)
            {
                _weChatHelper.AuthorizationResponsed -= WeChatHelper_AuthorizationResponsed;
            }
        }

        /// <summary>
        /// 更新用户登录方式
        /// </summary>
        private void UpdateLoginType()
        {
            EnablePhone = BusinessController.Instance.EnablePhone;
            if (EnablePhone)
            {
                // Switching to phone mode clears the password-mode fields, and the else branch
                // clears the phone-mode fields, so the inactive mode's inputs start empty.
                Password = UserName = "";
                LoginCommand = CreateVCodeLoginCommand();
            }
            else
            {
                VCode = MobilePhone = "";
                LoginCommand = CreatePwdLoginCommand();
            }
            // Registration is offered only in password mode and only when the business settings
            // allow it.
            EnableReg = !EnablePhone && BusinessController.Instance.EnableReg;

            EnableWeChat = _weChatHelper != null && _weChatHelper.IsWXAppInstalled && BusinessController.Instance.EnableWeChat;
            if(DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // On iOS the third-party section follows Apple availability, not EnableWeChat. An
                // iOS 12 device, or a configuration without UseAppleId, gets false for both values
                // even when WeChat is enabled.
                SignInWithApple = LoginWithThirdParty = DeviceInfo.Version.Major >= 13 && UserModule.Configuration.UseAppleId;
            }
            else
            {
                SignInWithApple = false;
                LoginWithThirdParty = EnableWeChat;
            }
        }

        /// <summary>
        /// 创建验证码登录命令
        /// </summary>
        /// <returns></returns>
        private ICommand CreateVCodeLoginCommand() => new LockDelegateCommand(async () =>
            {
                // The command can run only when ValidationHelper accepts MobilePhone and VCode is
                // non-empty; ObservesProperty re-evaluates this when either value changes. The
                // agreement check runs before any loading dialog appears.
                if (!await CheckAgreement())return;

                await Dialog.LoadingAsync("登录中");

                var message = "";
                var response = await UserController.Instance.VCodeLoginAsync(MobilePhone, VCode,
                    BusinessController.Instance.ChannelCode, DeviceInfo.Manufacturer, DeviceInfo.Model,
                    DeviceInfo.Platform.ToString(), DeviceInfo.VersionString);
                // A non-empty Message marks a failure. The message is saved and shown only after
                // the success branch is ruled out, and the dialog is dismissed in both cases.
                if (!string.IsNullOrEmpty(response.Message))
                    message = response.Message;
                else
                    await LoginSucceed(EnablePhone);

                if (!string.IsNullOrEmpty(message)) await Dialog.SnackbarAsync(message);

                await Dialog.DismissLoadingAsync();
            },
            () => SolsaTor.Core.Common.Helpers.ValidationHelper.CheckMobilePhone(MobilePhone) &&
                  !string.IsNullOrEmpty(VCode)).ObservesProperty(() => MobilePhone).ObservesProperty(() => VCode);

        /// <summary>
        /// 创建密码登录命令
        /// </summary>
        /// <returns></returns>
        private ICommand CreatePwdLoginCommand() => new LockDelegateCommand(async () =>
            {
                // The command can run only when both UserName and Password are non-empty;
                // ObservesProperty re-evaluates this when either value changes.
                if (!await CheckAgreement())return;

                await Dialog.LoadingAsync("登录中");

                var message = "";
                // Unlike the verification-code login, this call sends no device details, only the
                // credentials and the channel code.
                var response = await UserController.Instance.PwdLoginAsync(UserName, Password,
                    BusinessController.Instance.ChannelCode);
                if (!string.IsNullOrEmpty(response.Message))
                    message = response.Message;
                else
                    await LoginSucceed(EnablePhone);

                if (!string.IsNullOrEmpty(message)) await Dialog.SnackbarAsync(message);

                await Dialog.DismissLoadingAsync();
            },
            () => !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password)).ObservesProperty(() => UserName)
            .ObservesProperty(() => Password);

        /// <summary>
        /// The agreement prompt appears only when the base check already allows a code request, so
        /// the user is not asked to agree for a request that would be refused anyway.
        /// </summary>
        public override async Task<bool> CanRequestVCode()
        {
            var result =  await base.CanRequestVCode();
            if (result)result = await CheckAgreement();

            return result;
        }
        /// <summary>
        /// Once the user accepts, IsAgreementChecked stays true and later calls return without
        /// prompting.
        /// </summary>
        private async Task<bool> CheckAgreement()
        {
            if (!IsAgreementChecked)
            {
                var result = await Dialog.ConfirmAsync($"若需要注册或登录{AppName}, 请先阅读并同意用户协议和隐私政策", null, "同意");
                // The dialog result is nullable; both a null result and a false result leave the
                // agreement unchecked.
                IsAgreementChecked = result.HasValue && result.Value;
            }
            return IsAgreementChecked;
        }

        /// <summary>
        /// This handler is async void because it is an event handler. Clearing _loginWithWeChat
        /// first makes the delayed check in OnResume skip its own dismissal.
        /// </summary>
        private async void WeChatHelper_AuthorizationResponsed(object sender, WeChatResponseEventArgs<AuthorizationResp> e)
        {
            _loginWithWeChat = false;
            _returnFromWeChat = true;
            if (!string.IsNullOrEmpty(e.Resp.Message))
            {
                // A user cancellation closes the loading dialog silently; other WeChat errors show
                // their message.
                if(e.Resp.ErrCode != WeChat.Core.Resp.ErrorCode.UserCanceled)
                    await Dialog.SnackbarAsync(e.Resp.Message);
            }
            else
            {
                // The one-time authorization code from WeChat is exchanged for a login together
                // with the device manufacturer, model, platform and OS version.
                var response = await UserController.Instance.WeChatLoginAsync(e.Resp.Code, DeviceInfo.Manufacturer, DeviceInfo.Model, DeviceInfo.Platform.ToString(), DeviceInfo.VersionString);
                if (!string.IsNullOrEmpty(response.Message))
                    await Dialog.SnackbarAsync("登录失败: " + response.Message);
                else
                {
                    await LoginSucceed(EnablePhone);
                }
            }
            // This dismissal follows both the error branch and the exchange branch.
            await Dialog.DismissLoadingAsync();
        }

        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if(parameters.NavigationMode == AppNavigationMode.Back)
            {
                UpdateLoginType();
            }
        }

        public override async void OnResume()
        {
            base.OnResume();
            // The one-second wait gives the authorization response time to arrive after the app
            // returns from WeChat. If none has arrived, the flags are still (true, false), so the
            // loading dialog is closed here instead of staying open.
            await Task.Delay(1000);
            if (_loginWithWeChat && !_returnFromWeChat)
            {
                _loginWithWeChat = false;
                _returnFromWeChat = false;
                await Dialog.DismissLoadingAsync();
            }
        }
    }
}
