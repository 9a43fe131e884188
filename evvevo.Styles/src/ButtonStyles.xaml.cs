/*
 * Code-behind for a Xamarin.Forms resource dictionary whose XAML is compiled at build time and
 * loaded on construction.
 */
using System.CodeDom.Compiler;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using evvevo.Styles;
		

namespace evvevo.Styles
{
	[XamlCompilationAttribute(XamlCompilationOptions.Compile)]
	[global::Xamarin.Forms.Internals.PreserveAttribute(AllMembers=true)]
	public partial class ButtonStyles : ResourceDictionary
	{
		public ButtonStyles ()
		{
			// Fills this dictionary with the resources declared in the paired XAML file.
			InitializeComponent ();
		}
	}
}
