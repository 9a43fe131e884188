/*
 * Supplies the fixed title and warning subtitle for the account-closing confirmation page, with no
 * commands or state beyond these two strings.
 */
using SolsaTor.Core.Common.ViewModels;
using SelreLix.Core.Navigation;

namespace SolsaTor.Module.Users.ViewModels
{
    public class ConfirmCloseAccountPageViewModel : ViewModelBase
    {
        public string SubTitle { get; }

        public ConfirmCloseAccountPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            Title = "注销账号";

            SubTitle = "注销账号后，以下信息将被清空，无法找回";
        }
    }
}
