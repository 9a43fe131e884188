/*
 * Backs a help page that shows a FAQ HTML page through the bindable WebViewSource. It also offers
 * a command that opens WebViewPage on a feedback form under the same RestAPIHelper.URI_HTTPS base.
 */
using System.Windows.Input;
using Xamarin.Forms;
using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Web;
using SelreLix.Core.Commands;
using SolsaTor.Core.Common;

namespace evvevo.ViewModels
{
    public class FAQPageViewModel : ViewModelBase
    {
        private string webViewSource;
        public string WebViewSource
        {
            get { return webViewSource; }
            set { SetProperty(ref webViewSource, value); }
        }

        public ICommand LiveChatCommand { get; }

        public FAQPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            Title = "帮助反馈";

            WebViewSource = RestAPIHelper.URI_HTTPS + "/vue-xm-examine/faqinfo.html";

            // The handler awaits NavigateAsync, so the command's task covers the whole navigation;
            // the Source URL carries a fixed query string, from=4, which this code never varies.
            LiveChatCommand = new LockDelegateCommand(async () =>
            {
                var para = new AppNavigationParameters();
                para.Add("Title", "留言反馈");
                para.Add("Source", RestAPIHelper.URI_HTTPS + "/vue-examine-backend/#/UpLoad?from=4");

                await NavigationService.NavigateAsync("WebViewPage", para);
            });
        }
    }
}
