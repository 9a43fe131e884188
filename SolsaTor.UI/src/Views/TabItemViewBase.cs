using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.ViewModels;
using Xamarin.Forms;

namespace SolsaTor.UI.Views
{
    /// <summary>
    /// Base of the views a <see cref="TabPageBase"/> shows as tabs. The tab page passes its
    /// navigation on to each of them, and they pass it to their <see cref="ViewModelBase"/>.
    /// </summary>
    public class TabItemViewBase : ContentView
    {
        /// <summary>The tab page was created by navigation; the view's view model is initialised here.</summary>
        protected virtual void OnInitialized(AppNavigationParameters parameters)
        {
            (BindingContext as ViewModelBase)?.OnInitialized(parameters);
        }

        internal void Initialize(AppNavigationParameters parameters) => OnInitialized(parameters);

        internal void NavigatedTo(AppNavigationParameters parameters) => (BindingContext as ViewModelBase)?.OnNavigatedTo(parameters);

        internal void NavigatedFrom(AppNavigationParameters parameters) => (BindingContext as ViewModelBase)?.OnNavigatedFrom(parameters);
    }
}
