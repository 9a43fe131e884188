/*
 * Loads the signed-in user's usable exchange coupons and shows them. On a fresh navigation it
 * shows a loading dialog and checks for a current user. It then asks HCServiceController for that
 * user's coupons and either shows the service message in a snackbar or filters the list into
 * Coupons. An empty result sets Description, and the loading dialog is dismissed at the end.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.HCService;
using SolsaTor.Core.User;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace evvevo.ViewModels
{
    public class CouponPageViewModel : ViewModelBase
    {
        private IEnumerable<Coupon> _coupons;
        public IEnumerable<Coupon> Coupons
        {
            get { return _coupons; }
            set { SetProperty(ref _coupons, value); }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { SetProperty(ref description, value); }
        }

        public CouponPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            Title = "我的券码";
        }

        public override async void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Only a New navigation loads coupons, so coming back to this page from another one
            // keeps the earlier list and sends no second request.
            if (parameters.NavigationMode == AppNavigationMode.New)
            {
                await Dialog.LoadingAsync("获取优惠券中");

                var user = UserController.Instance.CurrentUserInfo;
                if (user == null)
                {
                    await Dialog.SnackbarAsync("请先登录账号");
                }
                else
                {
                    var result = await HCServiceController.Instance.GetCouponsAsync(user.UUID, 0, 0, false, false);
                    if (!string.IsNullOrEmpty(result.Message))
                    {
                        await Dialog.SnackbarAsync($"获取优惠券信息失败。{result.Message}");
                    }
                    else
                    {
                        // Keeps coupons of type Exchange that are not used and whose ValidDate is
                        // not before now, ordered by validDate ascending; the LINQ query is
                        // deferred, so it runs again each time Coupons is enumerated, including
                        // the Count below.
                        Coupons = result.Response.coupons.Where(c => c.couponType == CouponType.Exchange && c.isUsed == false && c.ValidDate >= DateTime.Now).OrderBy(c => c.validDate);
                    }

                    // The null-conditional keeps this false when the first load failed: Coupons is
                    // still null, null?.Count() gives null, and null == 0 is false, so Description
                    // stays unset and only the snackbar message shows.
                    if (Coupons?.Count() == 0)
                    {
                        Description = "账户中没有任何可用优惠券";
                    }
                }

                await Dialog.DismissLoadingAsync();
            }
        }
    }
}
