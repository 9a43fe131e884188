/*
 * Binds a mobile phone number to the signed-in account using a verification code, and offers to
 * merge accounts when the number already belongs to another account. The bind command is enabled
 * only while the phone number passes validation and a code has been entered, and it is
 * re-evaluated whenever either property changes. When run, it checks CanBindMobilePhone, shows a
 * loading dialog, calls the bind service and branches on the returned code. Subclasses can add
 * preconditions and must decide what happens after a successful bind or merge through
 * OnBindMobileSucceed.
 */
using System;
using SolsaTor.Core.Business;
using SolsaTor.Core.User;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SelreLix.Core.Prism.Navigation;
using SolsaTor.Core.Common.Helpers;
using SelreLix.Core.Commands;
using Prism.Commands;
using Prism.Navigation;

namespace SolsaTor.Module.User.ViewModels
{
    public abstract class BindMobilePhonePageViewModelBase : VCodePageViewModelBase
    {
        public System.Windows.Input.ICommand BindMobilePhoneCommand
        {
            get;
        }

        public BindMobilePhonePageViewModelBase(IAppNavigationService navigationService)
            : base(navigationService)
        {
            this.BindMobilePhoneCommand = new LockDelegateCommand(async () =>
            {
                // Runs before any dialog or request, so a failed precondition leaves no loading
                // dialog to dismiss.
                if (!this.CanBindMobilePhone())
                    return;

                await Dialog.LoadingAsync("绑定手机号中...");

                var response = await UserController.Instance.BindMobilePhoneAsync(UserController.Instance.CurrentUserInfo.UUID, MobilePhone, VCode, BusinessController.Instance.ChannelCode);
                switch (response.Code)
                {
                    // The number is already registered to another account. Without a response
                    // payload, or if the user declines or dismisses the confirmation, nothing is
                    // bound and no message is shown.
                    case Core.Web.ErrorCode.LOGIN_MSG_PHONE_EXIT:
                        var resp = response.Response;
                        if (resp != null)
                        {
                            var isConfirm = await Dialog.ConfirmAsync(response.Message, "提示", "确定", "取消");
                            if (isConfirm != null && isConfirm==true)
                            {
                                // The account that has WeChat is always kept. Example: if the
                                // existing account has WeChat, the current account is merged into
                                // it; otherwise the existing account is merged into the current
                                // one.
                                var mergedUuid = resp.has_wechat ? UserController.Instance.CurrentUserInfo.UUID : resp.exist_uuid;
                                var keepUuid = resp.has_wechat ? resp.exist_uuid : UserController.Instance.CurrentUserInfo.UUID;

                                var responseMerge = await UserController.Instance.MergeAccountAsync(mergedUuid, keepUuid, resp.has_wechat, BusinessController.Instance.ChannelCode);
                                if (responseMerge.Code == Core.Web.ErrorCode.Success)
                                {
                                    await Dialog.SnackbarAsync($"合并账号成功");
                                    await this.OnBindMobileSucceed();
                                }
                                else
                                {
                                    await Dialog.SnackbarAsync($"合并账号失败: {responseMerge.Message}");
                                }
                            }
                        }
                        break;
                    case Core.Web.ErrorCode.Success:
                        await Dialog.SnackbarAsync($"绑定手机号码成功");
                        await this.OnBindMobileSucceed();
                        break;
                    default:
                        await Dialog.SnackbarAsync($"绑定手机号码失败: {response.Message}");
                        break;
                }

                // Reached after every response code, including a declined merge, so the loading
                // dialog opened above is closed in each case.
                await Dialog.DismissLoadingAsync();
            }, () => ValidationHelper.CheckMobilePhone(MobilePhone) && !string.IsNullOrEmpty(VCode)).ObservesProperty(() => MobilePhone).ObservesProperty(() => VCode);
        }

        protected virtual bool CanBindMobilePhone()
        {
            var user = Core.User.UserController.Instance.CurrentUserInfo;
            if (user == null)
            {
                // The snackbar is not awaited, so false is returned at once while the message is
                // still showing.
                Dialog.SnackbarAsync("请先登录账号");
                return false;
            }

            return true;
        }

        public override async System.Threading.Tasks.Task<bool> CanRequestVCode()
        {
            var canRequestVCode = await base.CanRequestVCode();

            if (canRequestVCode)
            {
                var user = Core.User.UserController.Instance.CurrentUserInfo;
                // Rejects a number that already matches the account's stored number, so no code is
                // sent for a bind that would change nothing.
                if (user != null && this.MobilePhone == user.MobilePhone)
                {
                    await Dialog.SnackbarAsync("该手机号码已绑定当前账号，无需重新绑定");

                    canRequestVCode = false;
                }
            }

            return canRequestVCode;
        }

        /// <summary>
        /// Called after a successful bind or merge, before the loading dialog is dismissed.
        /// </summary>
        protected abstract System.Threading.Tasks.Task OnBindMobileSucceed();
    }
}
