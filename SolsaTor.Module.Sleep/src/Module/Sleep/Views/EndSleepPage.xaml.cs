/*
 * Code-behind for a page that only loads its XAML. Its sleep hook does nothing beyond calling the
 * base implementation.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SolsaTor.Module.Sleep.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EndSleepPage : SolsaTor.UI.Views.ContentPageBase
    {
        public EndSleepPage()
        {
            InitializeComponent();
        }

        protected override void InternalOnSleep()
        {
            base.InternalOnSleep();
        }
    }
}
