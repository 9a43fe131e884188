/*
 * Concrete bind page that sets its title and also refuses to bind the number already stored on the
 * account. After a successful bind or merge it navigates back with "EditUserInfoPage" as the
 * argument.
 */
using System.Threading.Tasks;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;

namespace SolsaTor.Module.User.ViewModels
{
    public class BindNewMobilePageViewModel : BindMobilePhonePageViewModelBase
    {
        public BindNewMobilePageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "绑定手机号";
        }

        protected override bool CanBindMobilePhone()
        {
            bool canBind = base.CanBindMobilePhone();

            if (canBind)
            {
                var user = Core.User.UserController.Instance.CurrentUserInfo;
                if (user != null && user.MobilePhone == MobilePhone)
                {
                    // Not awaited; the refusal is returned immediately.
                    Dialog.SnackbarAsync("当前账号已经绑定此手机号码");
                    canBind = false;
                }
            }

            return canBind;
        }

        protected override Task OnBindMobileSucceed()
        {
            return base.NavigationService.GoBackAsync("EditUserInfoPage");
        }
    }
}
