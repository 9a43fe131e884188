/*
 * Compiled XAML resource dictionary whose constructor loads the markup's entries through
 * InitializeComponent, with all members preserved from linker trimming.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[Preserve(AllMembers = true)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ComboBoxStyles : ResourceDictionary
	{
		public ComboBoxStyles()
		{
			InitializeComponent();
		}
	}
}
