using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Module.User;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using System.Windows.Input;

namespace evvevo.ViewModels
{
    /// <summary>
    /// The questionnaire a new user answers after the first profile save: leaving it leads where a
    /// signed-in user lands, with the sign-in pages cleared from the stack as the login does.
    /// </summary>
    public class SimpleQAPageViewModel : ViewModelBase
    {
        /// <summary>The web page's close action.</summary>
        public ICommand InvokeActionCommand { get; }

        public SimpleQAPageViewModel(IAppNavigationService navigationService) : base(navigationService)
        {
            InvokeActionCommand = new LockDelegateCommand(() => navigationService.NavigateAndClearAllAsync(UserModule.Configuration.LoginNextPageUrl));
        }
    }
}
