using evvevo.ViewModels;
using SolsaTor.UI.Views;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    public partial class MyView : TabItemViewBase
    {
    }


}
