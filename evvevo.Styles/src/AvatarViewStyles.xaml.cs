using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace evvevo.Styles
{
	[Preserve(AllMembers = true)]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AvatarViewStyles : ResourceDictionary
	{
		/// <summary>
		/// DarkTheme merges this dictionary by its element tag; it defines no resources yet.
		/// </summary>
		public AvatarViewStyles()
		{
			InitializeComponent();
		}
	}
}
