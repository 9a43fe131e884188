/*
 * Code-behind for a compiled XAML resource dictionary whose constructor loads the entries declared
 * in markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FontStyles : ResourceDictionary
	{
		public FontStyles()
		{
			InitializeComponent();
		}
	}
}
