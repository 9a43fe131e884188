/*
 * Resource dictionary compiled from XAML at build time, filled by InitializeComponent on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TextInputLayoutStyles : ResourceDictionary
	{
		public TextInputLayoutStyles ()
		{
			InitializeComponent ();
		}
	}
}
