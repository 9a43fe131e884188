/*
 * Verifies the user's current phone number with a verification code before a new number is bound.
 * The number arrives as the "MobilePhone" navigation parameter in OnInitialized and fills the
 * inherited MobilePhone property. Running the command checks the code with CheckVCodeAsync, opens
 * BindNewMobilePage on success, and otherwise shows the server message.
 */
using SolsaTor.Core.User;
using SolsaTor.UI.Dialogs;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using System.Windows.Input;
using SolsaTor.Core.Common.Helpers;

namespace SolsaTor.Module.Users.ViewModels
{
    public class VerifyMobilePhonePageViewModel : LoginPageViewModelBase
    {
        private string subTitle;
        public string SubTitle { get => subTitle; set => SetProperty(ref subTitle, value); }


        public ICommand VCodeLoginCommand { get; }

        public VerifyMobilePhonePageViewModel(IAppNavigationService navigationService)
            :base(navigationService)
        {
            Title = "验证手机号";
            SubTitle = "验证通过可以绑定新手机号";

            VCodeLoginCommand = new LockDelegateCommand(async () =>
            {
                // An empty code returns quietly, without a loading dialog or a message.
                if (string.IsNullOrEmpty(VCode)) return;

                await Dialog.LoadingAsync("正在验证手机号");

                var checkVCodeResponse = await UserController.Instance.CheckVCodeAsync(MobilePhone, VCode);
                if (checkVCodeResponse.Code == Core.Web.ErrorCode.Success)
                    await NavigationService.NavigateAsync("BindNewMobilePage");
                else
                    await Dialog.SnackbarAsync(checkVCodeResponse.Message);

                // The loading dialog is dismissed only after navigation or the error snackbar, so
                // it covers the whole check.
                await Dialog.DismissLoadingAsync();

            }, () =>
            {
                // The button stays disabled until the number passes CheckMobilePhone and a code
                // has been entered. ObservesProperty re-evaluates this whenever either value
                // changes.
                return ValidationHelper.CheckMobilePhone(MobilePhone) && !string.IsNullOrEmpty(VCode);
            }).ObservesProperty(() => MobilePhone)
                .ObservesProperty(() => VCode);
        }


        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);
            // If the parameter is absent, MobilePhone keeps whatever value it already had.
            if (parameters.TryGetValue<string>("MobilePhone", out string mobilePhone))
                MobilePhone = mobilePhone;
        }
    }
}
