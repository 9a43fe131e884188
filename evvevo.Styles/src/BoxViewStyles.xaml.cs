/*
 * Code-behind for a resource dictionary whose entries are compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
namespace evvevo.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BoxViewStyles : ResourceDictionary
    {
        public BoxViewStyles()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
