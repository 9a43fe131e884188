/*
 * A ResourceDictionary whose entries come from its companion XAML, compiled ahead of time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace evvevo.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PickerStyles : ResourceDictionary
    {
        public PickerStyles()
        {
            // Loads the XAML-defined entries; skipping this leaves the dictionary empty.
            InitializeComponent();
        }
    }
}
