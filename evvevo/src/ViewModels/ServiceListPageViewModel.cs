/*
 * Runs the membership purchase page. Every visit reloads User from UserController's current user.
 * A new visit also fetches the price list from HCServiceController and preselects its first plan.
 * PayCommand checks three things in order: a signed-in user, a chosen plan and an installed WeChat
 * app. Each failed check shows a snackbar and stops. It then orders the chosen plan with the
 * user's OpenId and UUID, and at once queries that order's out_trade_no. User is reloaded and
 * success is shown only when that query returns no message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Prism;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.HCService;
using SolsaTor.Core.User;
using SolsaTor.Module.User;
using SolsaTor.UI.Dialogs;
using WeChat.Core;

namespace evvevo.ViewModels
{
    /// <summary>
    /// Membership page: the signed-in user and the price plans; paying orders the chosen plan and
    /// asks the server whether the order is paid (the payment itself happens in WeChat).
    /// </summary>
    public class ServiceListPageViewModel : ViewModelBase
    {
        private UserInfo user;
        public UserInfo User
        {
            get { return user; }
            set { SetProperty(ref user, value); }
        }

        private List<HCServiceItem> hcServiceListRespCollection;
        public List<HCServiceItem> HCServiceListRespCollection
        {
            get { return hcServiceListRespCollection; }
            set { SetProperty(ref hcServiceListRespCollection, value); }
        }

        private HCServiceItem currentHCServiceListResp;
        public HCServiceItem CurrentHCServiceListResp
        {
            get { return currentHCServiceListResp; }
            set { SetProperty(ref currentHCServiceListResp, value); }
        }

        public ICommand PayCommand { get; }

        public ServiceListPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            PayCommand = new LockDelegateCommand(async () =>
            {
                if (User == null)
                {
                    // A signed-out user also gets taken to the login page that UserModule's
                    // configuration names, and the tap ends there.
                    await Dialog.SnackbarAsync("请先登录账号");
                    await NavigationService.NavigateAsync(UserModule.Configuration.LoginPage);
                    return;
                }
                if (CurrentHCServiceListResp == null)
                {
                    await Dialog.SnackbarAsync("请选择优惠套餐");
                    return;
                }
                // The WeChat helper is resolved from the Prism container on each tap, not injected
                // through the constructor.
                var weChatHelper = (IWeChatHelper)PrismApplicationBase.Current.Container.Resolve(typeof(IWeChatHelper));
                if (!weChatHelper.IsWXAppInstalled)
                {
                    await Dialog.SnackbarAsync("请先安装微信再进行支付");
                    return;
                }

                var order = await HCServiceController.Instance.HCPayOrder(CurrentHCServiceListResp.id, User.OpenId, User.UUID);
                // A null Response means no order was created, and the server's Message is appended
                // to the snackbar.
                if (order.Response == null)
                {
                    await Dialog.SnackbarAsync($"下单失败。{order.Message}");
                    return;
                }
                var result = await HCServiceController.Instance.CheckPayOrder(order.Response.out_trade_no);
                // Any non-empty Message, whatever its cause, counts as not paid and is shown. Only
                // a null or empty one continues to success.
                if (!string.IsNullOrEmpty(result.Message))
                {
                    await Dialog.SnackbarAsync($"支付未完成。{result.Message}");
                    return;
                }
                // The user is read again so the page shows whatever the controller now holds, such
                // as a new validity.
                User = UserController.Instance.CurrentUserInfo;
                await Dialog.SnackbarAsync("支付成功");
            });
        }

        /// <summary>Loads the plans on a new visit; the first plan is chosen until the user picks one.</summary>
        public override async void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            User = UserController.Instance.CurrentUserInfo;
            // Back navigation skips the reload, so the list and the user's chosen plan survive a
            // return to this page.
            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                var result = await HCServiceController.Instance.GetHCServiceList();
                // A null Response and a null priceList are handled alike. The list properties are
                // then left unset.
                if (result.Response?.priceList == null)
                {
                    await Dialog.SnackbarAsync($"获取会员套餐失败。{result.Message}");
                    return;
                }
                HCServiceListRespCollection = result.Response.priceList;
                // An empty list leaves the choice null, so PayCommand asks the user to pick a
                // plan.
                CurrentHCServiceListResp = HCServiceListRespCollection.FirstOrDefault();
            }
        }
    }
}
