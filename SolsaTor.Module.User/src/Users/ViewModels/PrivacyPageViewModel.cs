/*
 * Backs the privacy consent page, exposing the app name and four commands. Two commands open the
 * user agreement or the privacy policy in WebViewPage. Each URL is built from
 * RestAPIHelper.URI_HTTPS plus a path taken from the module configuration. Quitting publishes a
 * "CloseApp" payload event on the shared EventBus. Agreeing records consent on UserModule and
 * resets navigation to the module's first page.
 */
using Prism.Commands;
using SolsaTor.Core.Common;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using System;
using System.Windows.Input;

namespace SolsaTor.Module.Users.ViewModels
{
    public class PrivacyPageViewModel : ViewModelBase
    {
        public string AppName { get; }

        public ICommand ShowPrivacyCommand { get; }
        public ICommand ShowUserAgreementCommand { get; }
        public ICommand QuitCommand { get; }
        public ICommand AgreeCommand { get; }


        public PrivacyPageViewModel(IAppNavigationService navigationService)
            :base(navigationService)
        {
            AppName = Xamarin.Essentials.AppInfo.Name;
            
            ShowUserAgreementCommand = new LockDelegateCommand(async () =>
            {
                // The Source is the HTTPS base, a slash, then the configured relative path. An
                // empty UserAgreementUrl still leaves a trailing "/".
                await NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters() {
                    {"Title", Xamarin.Essentials.AppInfo.Name+"用户协议" },
                    {"Source", RestAPIHelper.URI_HTTPS + "/"+ SolsaTor.Module.User.UserModule.Configuration.UserAgreementUrl} });
            });

            ShowPrivacyCommand = new LockDelegateCommand(async () =>
            {
                await NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters() {
                    {"Title", Xamarin.Essentials.AppInfo.Name+"隐私政策" },
                    {"Source",RestAPIHelper.URI_HTTPS + "/"+ SolsaTor.Module.User.UserModule.Configuration.PrivacyAgreementUrl}});
            });

            QuitCommand = new Xamarin.Forms.Command(()=> {
                // The event carries the string "CloseApp" as its payload. The page only publishes
                // it and does not close anything itself.
                SelreLix.Core.Events.EventBus.Instance.Publish<PayloadEvent<string>>(new PayloadEvent<string>("CloseApp"),"");
            });
            AgreeCommand = new LockDelegateCommand(async () =>
            {
                // PrivacyAgreed is set before GetFirstPage is called, so the first-page choice is
                // made with consent already recorded.
                SolsaTor.Module.User.UserModule.PrivacyAgreed = true;
                await navigationService.NavigateAndClearAllAsync(SolsaTor.Module.User.UserModule.GetFirstPage());
            });
        }

        
    }
}
