using System;
using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Views;
using SelreLix.Core.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace evvevo.Views
{
    public partial class QuestionInfoPage : ContentPageBase
    {
        public QuestionInfoPage()
        {
            InitializeComponent();

            // CurrentUserInfo may be null, and the null-conditional on the next line then adds
            // nothing after "uuid=".
            UserInfo userInfo = UserController.Instance.CurrentUserInfo;
		    // The query carries the user's UUID and an app flag, adds a channel parameter on iOS
		    // only, and ends in a hash route that the page reads after loading.
		    hybridWebView.Source = RestAPIHelper.URI_HTTPS + "/vue-xm-examine/index.html?uuid=" + userInfo?.UUID 
				+ "&isApp=true" + (DeviceInfo.Platform == DevicePlatform.iOS ? "&channel_id=wx-hc19564123" : "") + "#/questionInfo/questionListTest";
        }

        protected override void InternalOnNavigatedFrom(AppNavigationParameters navigationParameters)
        {
            base.InternalOnNavigatedFrom(navigationParameters);
            // The Uri is reset after the base handler runs, each time this page is navigated away
            // from.
            hybridWebView.Uri = "";
        }

    }
}
