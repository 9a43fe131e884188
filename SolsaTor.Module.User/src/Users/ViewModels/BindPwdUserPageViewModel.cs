/*
 * Lets a signed-in user attach a username and password to the current account, optionally
 * registering that username first, or skip the step. SwitchRegisterCommand flips IsRegister and
 * the page title together, which decides whether RePassword must match. BindUserCommand validates
 * the input and the current login, then calls UserController.BindUserNameAsync with the current
 * user's UUID, the credentials, the register flag and the business channel code. A successful bind
 * and SkipCommand both end in OnBindSucceed, which chooses the next page from the debug flag, the
 * profile state and the navigation path.
 */
using Prism.Commands;
using System;
using System.Linq;
using System.Windows.Input;
using System.Threading.Tasks;

using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.ViewModels;
using SelreLix.Core.Services;
using SelreLix.Core.Commands;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Dialogs;

namespace SolsaTor.Module.Users.ViewModels
{
    public class BindPwdUserPageViewModel : ViewModelBase
    {
        private string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        private string password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }

        private string rePassword;
        /// <summary>
        /// 重复密码
        /// </summary>
        public string RePassword
        {
            get => rePassword;
            set => SetProperty(ref rePassword, value);
        }

        private bool isRegister;

        public bool IsRegister
        {
            get => isRegister;
            set => SetProperty(ref isRegister, value);
        }

        /// <summary>
        /// Read from BusinessController on every get; it is not backed by a field and raises no
        /// change notification of its own.
        /// </summary>
        public bool EnableReg => Core.Business.BusinessController.Instance.EnableReg;

        /// <summary>
        /// 注册，登录
        /// </summary>
        public ICommand SwitchRegisterCommand { get; }

        /// <summary>
        /// 绑定
        /// </summary>
        public ICommand BindUserCommand { get; }

        /// <summary>
        /// 跳过
        /// </summary>
        public ICommand SkipCommand { get; }

        public BindPwdUserPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "绑定账号";

            // 账户登录，用户名注册
            SwitchRegisterCommand = new DelegateCommand(() =>
            {
                // The title is set from the new IsRegister value, so the mode and the heading can
                // never disagree.
                IsRegister = !IsRegister;
                Title = IsRegister ? "注册并绑定账号" : "绑定账号";
            });

            // 绑定账号
            BindUserCommand = new LockDelegateCommand(async () =>
            {
                // 输入合法性检查
                if (string.IsNullOrEmpty(UserName))
                {
                    await Dialog.SnackbarAsync("请输入用户名", SelreLix.Core.Services.SnackbarDuration.Short);
                    return;
                }
                // Rejects only when both password fields are empty; whether they must match is
                // decided by the next check.
                if (string.IsNullOrEmpty(Password) && string.IsNullOrEmpty(RePassword))
                {
                    await Dialog.SnackbarAsync("请输入密码", SelreLix.Core.Services.SnackbarDuration.Short);
                    return;
                }
                // Only in register mode must the two entries be identical, e.g. "abc" and "abd"
                // stop here; in plain bind mode RePassword is never compared.
                if (IsRegister && Password != RePassword)
                {
                    await Dialog.SnackbarAsync("请输入相同密码", SelreLix.Core.Services.SnackbarDuration.Short);
                    return;
                }
                // Both the current user object and UserUUID must be present before calling the
                // server, although the call below takes the UUID from CurrentUserInfo.
                if (UserController.Instance.CurrentUserInfo == null
                 || string.IsNullOrEmpty(UserController.Instance.UserUUID))
                {
                    await Dialog.SnackbarAsync("请先登录账号", SelreLix.Core.Services.SnackbarDuration.Short);
                    return;
                }

                // The register flag tells the server whether to create the username or bind an
                // existing one; the channel code comes from BusinessController, not from this
                // page.
                var response = await UserController.Instance.BindUserNameAsync(
                    UserController.Instance.CurrentUserInfo.UUID,
                    UserName, Password, IsRegister,
                    Core.Business.BusinessController.Instance.ChannelCode);

                // Only a success code leaves the page; any other code keeps the user here and
                // shows the server's message with the default snackbar duration.
                if (response.Code == ErrorCode.Success)
                    await OnBindSucceed();
                else
                    await Dialog.SnackbarAsync("绑定账号失败: " + response.Message);
            });

            // 跳过
            SkipCommand = new LockDelegateCommand(() => OnBindSucceed());
        }

        /// <summary>
        /// 绑定成功后处理
        /// </summary>
        private async Task OnBindSucceed()
        {
            // Read once and passed to IsInfoEmpty in the non-debug branch; SkipCommand reaches
            // this method without the login checks done before binding.
            var userInfo = UserController.Instance.CurrentUserInfo;

            // 调试模式下需要显示用户详情页
            if (User.UserModule.Configuration.DebugMode)
            {
                // In debug mode the user-info editor is always shown, whatever the profile holds.
                await NavigationService.NavigateAsync("UpdateUserInfoPage");
            }
            else
            {
                if (UserController.Instance.IsInfoEmpty(userInfo))
                {
                    // 用户信息为空时显示用户详情页
                    await NavigationService.NavigateAsync("UpdateUserInfoPage");
                }
                else
                {
                    // 返回登录后的页面
                    string path = NavigationService.GetNavigationUriPath();

                    // Plain substring test on the current navigation path: with LoginNextPageUrl
                    // "HomePage", a path "/LoginPage/HomePage" contains it, so the app goes back
                    // to that page instead of pushing a new one; otherwise
                    // NavigateAndClearAllAsync is used to reach it.
                    if (path.Contains(User.UserModule.Configuration.LoginNextPageUrl))
                        await NavigationService.GoBackAsync(User.UserModule.Configuration.LoginNextPageUrl);
                    else
                        await NavigationService.NavigateAndClearAllAsync(User.UserModule.Configuration.LoginNextPageUrl);
                }
            }
        }
    }
}
