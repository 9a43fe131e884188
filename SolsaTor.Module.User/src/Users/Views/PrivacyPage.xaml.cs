/*
 * Code-behind for a content page that builds its XAML-declared layout and leaves the hardware back
 * button to default navigation.
 */
using SolsaTor.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Users.Views
{
    public partial class PrivacyPage : ContentPageBase
    {
        public PrivacyPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning false reports the press as unhandled, so Xamarin.Forms still performs the
            // normal back navigation.
            return false;
        }
    }
}
