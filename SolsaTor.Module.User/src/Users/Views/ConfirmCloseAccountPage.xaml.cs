/*
 * Code-behind for a XAML page on ContentPageBase whose constructor only builds its layout.
 */
using SolsaTor.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.Users.Views
{
    public partial class ConfirmCloseAccountPage : ContentPageBase
    {
        public ConfirmCloseAccountPage()
        {
            InitializeComponent();
        }
    }
}
