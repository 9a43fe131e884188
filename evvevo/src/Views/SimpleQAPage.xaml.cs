using SolsaTor.Core.User;
using SolsaTor.Core.Web;
using SolsaTor.UI.Views;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    /// <summary>
    /// The short questionnaire a newly registered user answers, in the web view; the page's action
    /// and the back button leave it for the signed-in user's first page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimpleQAPage : ContentPageBase
    {
        public SimpleQAPage()
        {
            InitializeComponent();
            hybridWebView.Source = RestAPIHelper.URI_HTTPS + "/vue-xm-examine/index.html?uuid=" + UserController.Instance.CurrentUserInfo?.UUID
                + "&isApp=true#/questionInfo/simpleQA";
        }

        protected override bool OnBackButtonPressed()
        {
            ((ViewModels.SimpleQAPageViewModel)BindingContext).InvokeActionCommand.Execute(null);
            return true;
        }
    }
}
