/*
 * Code-behind for a XAML page on ContentPageBase; only its constructor is defined.
 */
using SolsaTor.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.Users.Views
{
    public partial class CloseAccountPage : ContentPageBase
    {
        public CloseAccountPage()
        {
            InitializeComponent();
        }
    }
}
