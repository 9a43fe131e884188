/*
 * Code-behind for a compiled XAML resource dictionary; the constructor fills it from markup, and
 * Preserve keeps members through linking.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[Preserve(AllMembers = true)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditorStyles : ResourceDictionary
	{
		public EditorStyles()
		{
			InitializeComponent();
		}
	}
}
