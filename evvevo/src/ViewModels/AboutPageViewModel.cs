/*
 * View model for an about screen: it sets a fixed title, shows the app's version string from
 * Xamarin.Essentials AppInfo, and exposes two commands that each open the shared WebViewPage. Each
 * command passes a page title and a Source URL made by appending an HTML path to
 * RestAPIHelper.URI_HTTPS.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Web;
using SelreLix.Core.Navigation;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace evvevo.ViewModels
{
    public class AboutPageViewModel : ViewModelBase
    {
        private string version;
        public string Version
        {
            get { return version; }
            set { SetProperty(ref version, value); }
        }

        public ICommand ShowUserAgreementCommand { get; }

        public ICommand ShowPrivacyAgreementCommand { get; }

        public AboutPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            Title = "关于e睡眠";
            Version = AppInfo.VersionString;

            // The plain Command does not await NavigateAsync, so the handler returns at once;
            // Title and Source are the same parameter keys that the FAQ and popup view models pass
            // to WebViewPage.
            ShowUserAgreementCommand = new Command(() =>
            {
                NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters
                {
                    {"Title", "e睡眠用户协议" },
                    {"Source", RestAPIHelper.URI_HTTPS + "/vue-xm-examine/UserAgreement.html"},
                });
            });

            ShowPrivacyAgreementCommand = new Command(() =>
            {
                NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters
                {
                    {"Title", "e睡眠隐私政策" },
                    {"Source", RestAPIHelper.URI_HTTPS + "/vue-xm-examine/privacyAgreement.html"},
                });
            });
        }
    }
}
