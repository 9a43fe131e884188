using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using SelreLix.Core.Navigation;
using SelreLix.Xamarin.Navigation;
using SolsaTor.Core.Common.ViewModels;

namespace SolsaTor.UI.Views
{
    /// <summary>
    /// Base of the app's popup pages: as <see cref="ContentPageBase"/>, Prism's navigation callbacks
    /// go, as <see cref="AppNavigationParameters"/>, to the page's hook and its <see cref="ViewModelBase"/>.
    /// </summary>
    public class PopupPageBase : PopupPage, IInitialize, INavigationAware
    {
        void IInitialize.Initialize(INavigationParameters parameters)
        {
            (BindingContext as ViewModelBase)?.OnInitialized(parameters.Convert());
        }

        void INavigationAware.OnNavigatedTo(INavigationParameters parameters)
        {
            var appParameters = parameters.Convert();
            InternalOnNavigatedTo(appParameters);
            (BindingContext as ViewModelBase)?.OnNavigatedTo(appParameters);
        }

        void INavigationAware.OnNavigatedFrom(INavigationParameters parameters)
        {
            (BindingContext as ViewModelBase)?.OnNavigatedFrom(parameters.Convert());
        }

        /// <summary>This popup is shown, new or again (see <see cref="AppNavigationParameters.NavigationMode"/>).</summary>
        protected virtual void InternalOnNavigatedTo(AppNavigationParameters parameters)
        {
        }
    }
}
