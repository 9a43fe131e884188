/*
 * Runs a login page with three boards: user name and password, registration, and device QR-code
 * scan. The chosen board is saved through IConfigurationManager under LOGIN_BOARD_TYPE_KEY and
 * restored on construction, with QRCode as the default. ResetLoginSettings reads
 * BusinessController's phone and registration switches and swaps LoginCommand between password
 * login and verification-code login. QR login polls ScanDeviceLoginAsync with a one-second timer.
 * Polling starts on navigation to the page while the QR board is selected, and stops on navigation
 * away or on switching to the user name board. Every successful path ends in the inherited
 * LoginSucceed, passing EnablePhone as the phone requirement.
 */
using Prism.Commands;
using SolsaTor.Core.Business;
using SolsaTor.Core.Common.Helpers;
using SolsaTor.Core.Controllers.Login;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Configuration;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using System;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using Xamarin.Essentials;

namespace SolsaTor.Module.Users.ViewModels
{
    public class PwdLoginPageViewModel : LoginPageViewModelBase
    {
        public string AppName
        {
            get
            {
                return Xamarin.Essentials.AppInfo.Name;
            }
        }

        private LoginBoardType loginBoardType;
        /// <summary>
        /// The constant's value equals the property name, so passing it as the property name still
        /// raises the correct change notification.
        /// </summary>
        public LoginBoardType LoginBoardType { get => loginBoardType; set => SetProperty(ref loginBoardType, value, LOGIN_BOARD_TYPE_KEY); }

        private string userName;
        public string UserName { get => userName; set => SetProperty(ref userName, value); }

        private string password;
        public string Password { get => password; set => SetProperty(ref password, value); }

        private string rePassword;
        public string RePassword { get => rePassword; set => SetProperty(ref rePassword, value); }

        private bool isPassword = true;
        public bool IsPassword { get => isPassword; set => this.SetProperty(ref isPassword, value); }

        /// <summary>
        /// QrCode holds "0" until OnNavigatedTo replaces it with the device QR code. That happens
        /// only when a device code exists.
        /// </summary>
        string _QrCode = "0";
        public string QrCode { get => _QrCode; set => SetProperty(ref _QrCode, value); }

        private bool enablePhone;
        public bool EnablePhone { get => enablePhone; set => SetProperty(ref enablePhone, value); }

        private bool enableReg;
        public bool EnableReg { get => enableReg; set => SetProperty(ref enableReg, value); }

        IConfigurationManager _configurationManager;

        /// <summary>
        /// The timer raises Elapsed on a thread-pool thread, not the UI thread.
        /// </summary>
        System.Timers.Timer _timer;

        /// <summary>
        /// The flag is volatile because the UI thread writes it in Start/StopScanLogin and the
        /// timer thread reads it in _timer_Elapsed.
        /// </summary>
        volatile bool _scanActive;

        public PwdLoginPageViewModel(IAppNavigationService navigationService,
            IConfigurationManager configurationManager)
            : base(navigationService)
        {
            _timer = new Timer(1000);
            _timer.Elapsed += _timer_Elapsed;
            _configurationManager = configurationManager;
            // The stored value is an int cast back to the enum. With nothing stored, the default
            // (int)LoginBoardType.QRCode is returned.
            LoginBoardType = (LoginBoardType)_configurationManager.Get(LOGIN_BOARD_TYPE_KEY, (int)LoginBoardType.QRCode);
            // Called here so LoginCommand is set before the view first binds. OnNavigatedTo calls
            // it again to pick up changed switches.
            ResetLoginSettings();
            // Checks run in order (device code, user name, both passwords, then equality), and
            // only the first failure is reported. If registration succeeds, the same credentials
            // are used to log in at once.
            RegisterUserCommand = new LockDelegateCommand(async () =>
            {
                var msg = "";
                if (string.IsNullOrEmpty(BusinessController.Instance.DevCode))
                {
                    msg = "请先设置设备编码";
                }
                else if (string.IsNullOrWhiteSpace(UserName))
                {
                    msg = "请输入用户名";
                }
                else if (string.IsNullOrWhiteSpace(Password) || string.IsNullOrWhiteSpace(RePassword))
                {
                    msg = "请输入密码";
                }
                else if (!this.password.Equals(RePassword))
                {
                    msg = "两次输入密码不一致，请重新输入";
                }
                else
                {
                    var response = await UserController.Instance.PwdRegisterAsync(UserName, Password, "", BusinessController.Instance.DevCode);
                    // The server's message is appended to the failure text. A non-success
                    // registration stops before any login attempt.
                    if (response.Code != Core.Web.ErrorCode.Success) {
                        msg = "用户注册失败: " + response.Message;
                    }
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    await Dialog.SnackbarAsync(msg);
                    return;
                }
                else {
                    await Dialog.SnackbarAsync("用户注册成功");
                    var response = await UserController.Instance.PwdLoginAsync(UserName, Password, "",BusinessController.Instance.DevCode);
                    if (response.Code == ErrorCode.Success)
                    {
                        await LoginSucceed(this.EnablePhone); 
                    }
                    else {
                        msg = "登录失败:"+ response.Message;
                        await Dialog.SnackbarAsync(msg);
                    }
                }
              

            },
() =>
{
    // CanExecute only checks for empty strings, while Execute uses IsNullOrWhiteSpace. A password
    // of " " therefore enables the button, but running it gives the "enter password" message.
    return !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(RePassword);
}).ObservesProperty(() => UserName)
  .ObservesProperty(() => Password)
  .ObservesProperty(() => RePassword);

            // A parameter that does not parse as a LoginBoardType is ignored and the board stays
            // as it was.
            SwitchLoginTypeCommand = new DelegateCommand<string>((para) =>
            {
                if (Enum.TryParse(para, out LoginBoardType loginBoardType))
                {
                    LoginBoardType = loginBoardType;
                    switch (LoginBoardType)
                    {
                        case LoginBoardType.UserName:
                            // The chained assignment clears all three fields to "".
                            RePassword = Password = UserName = "";
                            StopScanLogin();
                            break;
                        case LoginBoardType.Registration:
                            // Scan polling is not stopped here. The loop still ends after its next
                            // failed attempt, because the timer handler only restarts when the
                            // board is QRCode.
                            RePassword = Password = UserName = "";
                            break;
                        case LoginBoardType.QRCode:
                            StartScanLogin();
                            break;
                    }
                }
            });
            SetDevCodeCommand = new LockDelegateCommand(async () =>
            {
                await navigationService.NavigateAsync("ServerAndDevcodePage");
            });

            ShowOrHidePasswordCommand = new DelegateCommand(() => {
                IsPassword = !IsPassword;
            });
        }

        const string LOGIN_BOARD_TYPE_KEY = "LoginBoardType";

        /// <summary>
        /// The property has a notifying setter because ResetLoginSettings replaces the command
        /// object, and the view must rebind to the new one.
        /// </summary>
        public ICommand LoginCommand { get => loginCommand; set => SetProperty(ref loginCommand, value); }

        public ICommand SwitchLoginTypeCommand { get; }

        public ICommand RegisterUserCommand { get; }

        public ICommand ShowOrHidePasswordCommand { get; }

        public ICommand SetDevCodeCommand { get; }

        ICommand loginCommand;

        /// <summary>
        /// Validates the device code, user name and password in that order, then shows a loading
        /// dialog around PwdLoginAsync. The dialog is dismissed before the result is checked, so it
        /// closes on failure too.
        /// </summary>
        ICommand CreatePwdLoginCommand()
        {
            return new LockDelegateCommand(async () =>
            {
                var msg = "";
                if (string.IsNullOrEmpty(BusinessController.Instance.DevCode))
                {
                    msg = "请先设置设备编码";
                }
                else if (string.IsNullOrEmpty(UserName))
                {
                    msg = "请输入用户名";
                }
                else if (string.IsNullOrEmpty(Password))
                {
                    msg = "请输入密码";
                }
                else
                {
                    await Dialog.LoadingAsync("登录中");
                    
                    var response = await UserController.Instance.PwdLoginAsync(UserName, Password, "", BusinessController.Instance.DevCode);

                    await Dialog.DismissLoadingAsync();
                    if (response.Code != ErrorCode.Success)
                    {
                        msg = "登录失败: " + response.Message;
                    }

                }
                if (!string.IsNullOrEmpty(msg))
                {
                    await Dialog.SnackbarAsync(msg);
                    return;
                }

                // Saving the UserName board only after success means the next launch opens this
                // board only if the last login used it.
                _configurationManager.Set(LOGIN_BOARD_TYPE_KEY, (int)LoginBoardType.UserName);
                await LoginSucceed(this.EnablePhone);

            },
() =>
{
    return !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password);
}).ObservesProperty(() => UserName)
  .ObservesProperty(() => Password);
        }

        /// <summary>
        /// Verification-code login uses the MobilePhone and VCode inherited from the base class,
        /// plus the channel code and device manufacturer, model, platform and OS version.
        /// </summary>
        ICommand CreateVCodeLoginCommand()
        {
            return new LockDelegateCommand(async () =>
            {
                await Dialog.LoadingAsync("登录中");

                var message = "";
                var response = await UserController.Instance.VCodeLoginAsync(MobilePhone, VCode, BusinessController.Instance.ChannelCode,
                Xamarin.Essentials.DeviceInfo.Manufacturer,
                Xamarin.Essentials.DeviceInfo.Model,
                Xamarin.Essentials.DeviceInfo.Platform.ToString(),
                Xamarin.Essentials.DeviceInfo.VersionString);

                // Failure is detected by a non-empty response.Message, not by response.Code. A
                // successful response that carries a message is shown as an error and does not log
                // in.
                if (!string.IsNullOrEmpty(response.Message)) message = response.Message;
                else
                {
                    await LoginSucceed(this.EnablePhone);
                }

                if (!string.IsNullOrEmpty(message)) await Dialog.SnackbarAsync(message);

                // The loading dialog stays open until LoginSucceed has finished navigating, or
                // until the error snackbar has been shown.
                await Dialog.DismissLoadingAsync();
            }, () =>
            {
                return ValidationHelper.CheckMobilePhone(MobilePhone) && !string.IsNullOrEmpty(VCode);
            }).ObservesProperty(() => MobilePhone)
                .ObservesProperty(() => VCode);
        }

        /// <summary>
        /// The timer is stopped first so another tick cannot start a second request while this one
        /// awaits. The handler restarts the timer only after a failed attempt, which keeps at most
        /// one request in flight.
        /// </summary>
        private async void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _timer.Stop();
            var loginResponse = await UserController.Instance.ScanDeviceLoginAsync(BusinessController.Instance.DevCode);
            if (loginResponse.Code == Core.Web.ErrorCode.Success)
            {
                _configurationManager.Set(LOGIN_BOARD_TYPE_KEY, (int)LoginBoardType.QRCode);
                // LoginSucceed navigates and shows dialogs, so it is marshalled to the main
                // thread. The timer stays stopped after success.
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await LoginSucceed(this.EnablePhone);
                });
                
            }
            else
            {
                // Restarts polling only while scan login is active and the QR code board is still
                // selected, so leaving the page or switching boards ends the loop.
                if (_scanActive && LoginBoardType == LoginBoardType.QRCode)
                {
                    _timer.Start();
                }
            }
        }

        void StartScanLogin()
        {
            _scanActive = true;
            _timer.Start();
        }

        void StopScanLogin()
        {
            _scanActive = false;
            _timer.Stop();
        }

        /// <summary>
        /// With no device code, the page waits one second and then opens the device setup page;
        /// scanning does not start. Otherwise it refreshes the login switches and the QR code, and
        /// starts polling only on the QR board.
        /// </summary>
        public override async void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (string.IsNullOrEmpty(BusinessController.Instance.DevCode))
            {
                await Task.Delay(1000);
                await NavigationService.NavigateAsync("ServerAndDevcodePage");
            }
            else
            {
                ResetLoginSettings();
                QrCode = BusinessController.Instance.GetDeviceQRCode(BusinessController.Instance.DevCode);
                if (LoginBoardType == LoginBoardType.QRCode)
                {
                    StartScanLogin();
                }
            }
        }

        

        /// <summary>
        /// Registration is offered only when phone login is off. For example, EnablePhone true
        /// gives EnableReg false and a verification-code LoginCommand, whatever EnableReg says on
        /// BusinessController.
        /// </summary>
        private void ResetLoginSettings() {
            EnablePhone = BusinessController.Instance.EnablePhone;
            EnableReg = !EnablePhone && BusinessController.Instance.EnableReg;
            LoginCommand = EnablePhone ? CreateVCodeLoginCommand() : CreatePwdLoginCommand();
        }

        public override void OnNavigatedFrom(AppNavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Stopping here clears _scanActive, so a request already in flight will not restart
            // the timer after the page is left.
            StopScanLogin();
        }
    }


   
}
