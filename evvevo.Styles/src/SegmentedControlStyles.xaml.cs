/*
 * XAML-compiled resource dictionary; its constructor populates it with the XAML-declared
 * resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SegmentedControlStyles : ResourceDictionary
	{
		public SegmentedControlStyles ()
		{
			InitializeComponent ();
		}
	}
}
