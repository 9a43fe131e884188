using SolsaTor.UI.Views;

namespace SolsaTor.Module.User.Views
{
    /// <summary>
    /// Login by SMS code or by password, as the channel allows, with WeChat or Apple sign-in when
    /// offered.
    /// </summary>
    public partial class LoginPage : ContentPageBase
    {
        public LoginPage()
        {
            InitializeComponent();
        }
    }
}
