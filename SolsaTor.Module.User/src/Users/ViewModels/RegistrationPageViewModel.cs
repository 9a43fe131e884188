/*
 * Registers a new account from a user name and a twice-typed password, sending the business
 * channel code with the request. The handler validates input, then registers, and gathers any
 * error into one message shown in a single snackbar. On success it signs in with the same values
 * and opens the user detail page only if that also succeeds. The command stays disabled until all
 * three fields hold text, re-checked whenever any of them changes.
 */
using SelreLix.Xamarin;
using SelreLix.Core.Services;
using SelreLix.Core.Navigation;
using System;
using System.Windows.Input;
using SolsaTor.Core.Web;
using Prism.Commands;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Commands;
using SolsaTor.Core.User;
using SolsaTor.Core.Business;
using System.Diagnostics;
using Xamarin.Essentials;

namespace SolsaTor.Module.Users.ViewModels
{
    /// <summary>
    /// Registers with user name and password, then signs in with the same values.
    /// </summary>
    public class RegistrationPageViewModel : LoginPageViewModelBase
    {
        /// <summary>
        /// Platform app name from Xamarin.Essentials, exposed read-only for the view.
        /// </summary>
        public string AppName => AppInfo.Name;

        private string password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }

        /// <summary>
        /// Compared to Password with string Equals, which is ordinal and case-sensitive, so "abc"
        /// and "abc " do not match and registration stops with the mismatch message.
        /// </summary>
        private string rePassword;
        /// <summary>
        /// 重复密码
        /// </summary>
        public string RePassword
        {
            get => rePassword;
            set => SetProperty(ref rePassword, value);
        }

        private string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get => userName;
            set => SetProperty(ref userName, value);
        }

        /// <summary>
        /// Fields holding only spaces pass the enable check, which tests for empty, but the
        /// handler's whitespace checks reject them; for example a user name of "  " enables the
        /// button, then shows the user-name prompt.
        /// </summary>
        public ICommand RegisterUserCommand { get; }

        public RegistrationPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "注册";

            // 注册
            RegisterUserCommand = new LockDelegateCommand(async () =>
            {
                // An empty message after the checks means registration succeeded; any text is an
                // error to show.
                string msg = "";
                // 输入合法性检查
                if (string.IsNullOrWhiteSpace(UserName))
                    msg = "请输入用户名";
                else if (string.IsNullOrWhiteSpace(password) || string.IsNullOrWhiteSpace(rePassword))
                    msg = "请输入密码";
                else if (!password.Equals(rePassword))
                    msg = "两次密码不一致，请重新输入";
                else
                {
                    // 执行注册
                    var response = await UserController.Instance.PwdRegisterAsync(UserName, Password,
                        BusinessController.Instance.ChannelCode);

                    // The request URI is traced to help find which endpoint failed.
                    if (response.Code != ErrorCode.Success)
                    {
                        Trace.WriteLine(response.RestResponse.ResponseUri);
                        msg = "用户注册失败: " + response.Message;
                    }
                }
                // 提示内容
                if (!string.IsNullOrEmpty(msg))
                    await Dialog.SnackbarAsync(msg);
                else
                {
                    // The sign-in result is checked, so the detail page opens only after sign-in
                    // succeeds.
                    await Dialog.SnackbarAsync("用户注册成功");
                    // 登录
                    var loginResponse = await UserController.Instance.PwdLoginAsync(
                        UserName, Password,
                        BusinessController.Instance.ChannelCode);
                    if (loginResponse.Code != ErrorCode.Success)
                    {
                        await Dialog.SnackbarAsync("用户登录失败: " + loginResponse.Message);
                        // Returning here leaves the user on this page after the
                        // registration-success snackbar, with the account created but not signed
                        // in.
                        return;
                    }
                    // Reached only when both the register and the sign-in responses report
                    // Success.
                    await NavigationService.NavigateAsync("UpdateUserInfoPage");
                }
            }, () => !string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password)
            && !string.IsNullOrEmpty(rePassword))
            .ObservesProperty(() => UserName)
            .ObservesProperty(() => Password)
            .ObservesProperty(() => RePassword);
        }
    }

}
