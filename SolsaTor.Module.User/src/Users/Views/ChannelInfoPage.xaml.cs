/*
 * Code-behind for a XAML page derived from ContentPageBase, adding no logic.
 */
using SolsaTor.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SolsaTor.Module.Users.Views
{
    public partial class ChannelInfoPage : ContentPageBase
    {
        public ChannelInfoPage()
        {
            InitializeComponent();
        }
    }
}
