/*
 * Code-behind for a tab item view whose constructor only loads its XAML-defined layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Sleep.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrepareSleepView : SolsaTor.UI.Views.TabItemViewBase
    {
        public PrepareSleepView()
        {
            InitializeComponent();
        }
    }
}
