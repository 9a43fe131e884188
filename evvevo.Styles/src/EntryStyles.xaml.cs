/*
 * Resource dictionary built from compiled XAML; each new instance runs InitializeComponent to load
 * markup entries, with members marked to survive linking.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[Preserve(AllMembers = true)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EntryStyles : ResourceDictionary
	{
		public EntryStyles()
		{
			InitializeComponent();
		}
	}
}
