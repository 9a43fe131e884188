/*
 * Code-behind for a resource dictionary compiled from XAML; Preserve keeps its members from linker
 * trimming.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Border;
namespace evvevo.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [Preserve(AllMembers = true)]
    public partial class BorderStyles : ResourceDictionary
    {
        public BorderStyles()
        {
            // Fills this dictionary with the compiled XAML entries.
            InitializeComponent();
        }
    }
}
