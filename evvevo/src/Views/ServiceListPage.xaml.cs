/*
 * Code-behind for a page whose layout is compiled from XAML at build time and that only loads its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SolsaTor.UI.Views;
using Prism.Navigation;
using SolsaTor.UI.Controls;
using Syncfusion.ListView.XForms;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceListPage : ContentPageBase
    {
        public ServiceListPage()
		{
			// Builds the controls declared in the page's XAML, so it must run before any of them
			// are used.
			InitializeComponent();
		}
	}
}
