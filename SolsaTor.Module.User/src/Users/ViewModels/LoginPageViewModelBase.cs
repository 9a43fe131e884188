/*
 * Decides where the app goes after a successful login, using the user held by UserController and
 * the switches on BusinessController and the module configuration. Subclasses call LoginSucceed
 * once their own login request has succeeded. A missing phone number or user name sends the user
 * to a page to complete it. Otherwise, debug mode or empty profile info leads to
 * UpdateUserInfoPage, and everything else leads to the configured next page.
 */
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.Core.Business;
using SolsaTor.Core.Common.Helpers;
using SolsaTor.Module.User;
using SolsaTor.Module.User.ViewModels;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using System;
using System.Threading.Tasks;

namespace SolsaTor.Module.Users.ViewModels
{
    public class LoginPageViewModelBase : Module.User.ViewModels.VCodePageViewModelBase
    {
        public LoginPageViewModelBase(IAppNavigationService navigationService)
            : base(navigationService)
        {

        }

        /// <summary>
        /// The needMobilePhone flag chooses which account gap is checked. True checks for a missing
        /// phone number when phones are enabled. False checks for a missing user name when
        /// passwords are enabled.
        /// </summary>
        protected virtual async Task LoginSucceed(bool needMobilePhone = true)
        {
            var user = UserController.Instance.GetUser();
            // The login flow expects a stored user here, so a null user means the earlier login
            // call left no user behind.
            if (user == null)
            {
                await Dialog.SnackbarAsync("用户未登录");
                return;
            }

            //手机号填好才能进入主页
            if (needMobilePhone)
            {
                if (string.IsNullOrEmpty(user.MobilePhone) && BusinessController.Instance.EnablePhone)
                {
                    // The "UserInfo" parameter hands the current user to the phone registration
                    // page. The success snackbar is still shown after the redirect.
                    await NavigationService.NavigateAsync("RegisterMobilePhonePage", new AppNavigationParameters() { { "UserInfo", user } });
                    await Dialog.SnackbarAsync("登录成功");
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(user.UserName)&& BusinessController.Instance.EnablePwd)
                {
                    await NavigationService.NavigateAsync("BindPwdUserPage");
                    await Dialog.SnackbarAsync("登录成功");
                    return;
                }
            }
            

            // In debug mode the profile page opens on every login, whether or not the profile is
            // empty.
            if (Module.User.UserModule.Configuration.DebugMode)
                await NavigationService.NavigateAsync("UpdateUserInfoPage");
            else
            {
                if (UserController.Instance.IsInfoEmpty(user) && Module.User.UserModule.Configuration.CanEditUserInfo)
                    await NavigationService.NavigateAsync("UpdateUserInfoPage");
                else
                {
                    // If the next page is already in the navigation path, the code goes back to
                    // it. Otherwise it resets the stack to it, so the login page is not left
                    // underneath.
                    string path = NavigationService.GetNavigationUriPath();
                    if (path.Contains(Module.User.UserModule.Configuration.LoginNextPageUrl))
                        await NavigationService.GoBackAsync(Module.User.UserModule.Configuration.LoginNextPageUrl);
                    else
                        await NavigationService.NavigateAndClearAllAsync(Module.User.UserModule.Configuration.LoginNextPageUrl);
                }
            }
            await Dialog.SnackbarAsync("登录成功");
        }
    }
}
