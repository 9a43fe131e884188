/*
 * Code-behind for a XAML page on ContentPageBase that only initializes its markup.
 */
using SolsaTor.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.Users.Views
{
    public partial class RegistrationPage : ContentPageBase
    {
        public RegistrationPage()
        {
            InitializeComponent();
        }
    }
}
