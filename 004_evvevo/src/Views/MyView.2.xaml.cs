using evvevo.ViewModels;
using SolsaTor.UI.Views;
using Prism.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace evvevo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyView : TabItemViewBase
    {
    }


}
