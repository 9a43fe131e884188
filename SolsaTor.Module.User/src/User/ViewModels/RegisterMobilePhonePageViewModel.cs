/*
 * Handles what happens after the mobile-number binding step, and skipping the step follows the
 * same route. Debug mode, or a user with empty profile info, goes to UpdateUserInfoPage. Otherwise
 * the app returns to the configured post-login page, going back to it if it is already in the
 * navigation path and otherwise navigating to it and clearing the stack.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SolsaTor.Core.User;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using Prism.Commands;
using Command = Xamarin.Forms.Command;

namespace SolsaTor.Module.User.ViewModels
{
    public class RegisterMobilePhonePageViewModel : BindMobilePhonePageViewModelBase
    {
        public ICommand SkipCommand { get; }

        public RegisterMobilePhonePageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "绑定手机号";
            // Skipping calls the same method as a successful bind, so it leads to the same
            // navigation without binding a number.
            SkipCommand = new LockDelegateCommand(() => OnBindMobileSucceed());
        }

        protected override async Task OnBindMobileSucceed()
        {
            var userInfo = UserController.Instance.CurrentUserInfo;
            // In debug mode the profile page always opens, whatever the user info contains.
            if(UserModule.Configuration.DebugMode)
                await NavigationService.NavigateAsync("UpdateUserInfoPage");
            else
            {
                if(UserController.Instance.IsInfoEmpty(userInfo))
                    await NavigationService.NavigateAsync("UpdateUserInfoPage");
                else
                {
                    // If LoginNextPageUrl already appears in the current navigation path, the app
                    // goes back to that page; otherwise the stack is cleared so the login pages
                    // cannot be reached with back navigation.
                    var path = NavigationService.GetNavigationUriPath();
                    if(path.Contains(UserModule.Configuration.LoginNextPageUrl))
                        await NavigationService.GoBackAsync(UserModule.Configuration.LoginNextPageUrl);
                    else await NavigationService.NavigateAndClearAllAsync(UserModule.Configuration.LoginNextPageUrl);
                }
            }
        }
    }
}
