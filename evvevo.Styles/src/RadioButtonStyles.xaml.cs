/*
 * Resource dictionary with XAML compiled at build time, loaded when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RadioButtonStyles : ResourceDictionary
	{
		public RadioButtonStyles ()
		{
			InitializeComponent ();
		}
	}
}
