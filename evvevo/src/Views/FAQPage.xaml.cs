/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FAQPage : SolsaTor.UI.Views.ContentPageBase
    {
        public FAQPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
