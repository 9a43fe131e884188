/*
 * XAML-compiled resource dictionary whose entries come from its paired markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace evvevo.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelStyles : ResourceDictionary
    {
        /// <summary>
        /// Entries exist only after InitializeComponent runs.
        /// </summary>
        public LabelStyles() => InitializeComponent();
    }
}
