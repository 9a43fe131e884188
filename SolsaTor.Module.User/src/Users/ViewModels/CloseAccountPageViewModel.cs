/*
 * Verifies the signed-in user and closes their account, either by SMS code or by password
 * depending on BusinessController.EnablePhone. The page derives from VCodePageViewModelBase, whose
 * MobilePhone and VCode properties carry the phone data; the constructor fills UserName and
 * MobilePhone from the current user. CloseAccountCommand checks the login again, calls the
 * phone-based or password-based close API with the channel code, and on success returns to the
 * navigation root before showing a confirmation snackbar.
 */
using System;
using System.Windows.Input;

using Prism.Commands;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.Core.Business;
using SolsaTor.UI.Dialogs;
using SolsaTor.Module.User.ViewModels;

namespace SolsaTor.Module.Users.ViewModels
{
    public class CloseAccountPageViewModel : VCodePageViewModelBase
    {
        public string UserName { get; }

        private string password;
        public string Password
        {
            get => password;
            set => SetProperty(ref password, value);
        }

        /// <summary>
        /// Decided once at construction; it selects which close API the command calls.
        /// </summary>
        public bool IsPhoneEnabled { get; }

        public ICommand CloseAccountCommand { get; }

        public CloseAccountPageViewModel(IAppNavigationService navigationService,
            IDialogService dialogService) : base(navigationService)
        {
            Title = "验证账号信息";

            IsPhoneEnabled = BusinessController.Instance.EnablePhone;

            // With no current user UserName and MobilePhone stay unset, and the command itself
            // refuses to run the request.
            var userInfo = UserController.Instance.CurrentUserInfo;
            if (userInfo != null)
            {
                UserName = userInfo.UserName;
                MobilePhone = userInfo.MobilePhone;
            }

            // Enabled when either Password or VCode is non-empty, whichever mode is active, and
            // re-evaluated whenever one of them changes.
            CloseAccountCommand = new LockDelegateCommand(async () =>
            {
                if (UserController.Instance.CurrentUserInfo == null)
                {
                    await dialogService.SnackbarAsync("请先登录账号");
                    return;
                }
                WebAPIResponse<object> response;
                // Phone mode sends MobilePhone and VCode; password mode sends UserName and
                // Password; both pass the channel code.
                if (IsPhoneEnabled)
                {
                    response = await UserController.Instance.CloseUserAccoutWithPhoneAsync(
                       MobilePhone, VCode, BusinessController.Instance.ChannelCode);
                }
                else
                {
                    response = await UserController.Instance.CloseUserAccountWithPwdAsync(
                       UserName, Password, BusinessController.Instance.ChannelCode);
                }
                if (response.Code == ErrorCode.Success)
                {
                    // The stack is cleared back to the root before the success message, so the
                    // message appears over the root page.
                    await NavigationService.GoBackToRootAsync();
                    await Dialog.SnackbarAsync("注销账号成功");
                }
                else
                {
                    await dialogService.SnackbarAsync("注销账号失败: " + response.Message);
                }
            }, () => !string.IsNullOrEmpty(Password) || !string.IsNullOrEmpty(VCode))
            .ObservesProperty(() => Password)
            .ObservesProperty(() => VCode);
        }
    }
}
