/*
 * Main tab page whose constructor just builds the layout declared in its XAML.
 */
using SolsaTor.Module.Sleep.Views;
using SolsaTor.UI.Views;
using Syncfusion.ListView.XForms;
using Prism;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
	public partial class MainPage : TabPageBase
	{
		public MainPage()
		{
			// Creates the XAML-declared controls; do this before touching any of them.
			InitializeComponent();
		}

	}
}
