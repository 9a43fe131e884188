/*
 * Shows the skip button only when the latest login was by QR code and hides it for every other
 * login type.
 */
using SolsaTor.Core.Users.Enums;
using SolsaTor.Core.User;
using SolsaTor.UI.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.User.Views
{
    public partial class RegisterMobilePhonePage : ContentPageBase
    {
        public RegisterMobilePhonePage()
        {
            InitializeComponent();
            btnSkip.IsVisible = (UserController.Instance.LatestLoginType == LoginType.QRCode);
        }
    }
}
