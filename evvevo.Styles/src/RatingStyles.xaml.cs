/*
 * Resource dictionary compiled from its XAML at build time; construction loads the declared
 * resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfRating.XForms;

namespace evvevo.Styles
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RatingStyles : ResourceDictionary
	{
		public RatingStyles ()
		{
			InitializeComponent ();
        }
	}
}
