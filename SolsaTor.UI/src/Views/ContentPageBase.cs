using Prism.AppModel;
using Prism.Navigation;
using SelreLix.Core.Navigation;
using SelreLix.Xamarin.Navigation;
using SolsaTor.Core.Common.ViewModels;
using Xamarin.Forms;

namespace SolsaTor.UI.Views
{
    /// <summary>
    /// Base of the app's pages. It takes Prism's navigation and lifecycle callbacks and passes them,
    /// with the parameters as <see cref="AppNavigationParameters"/>, to the page's Internal* hooks
    /// and to its <see cref="ViewModelBase"/>.
    /// </summary>
    public class ContentPageBase : ContentPage, IInitialize, INavigationAware, IApplicationLifecycleAware
    {
        void IInitialize.Initialize(INavigationParameters parameters) => Initialize(parameters.Convert());

        void INavigationAware.OnNavigatedTo(INavigationParameters parameters) => NavigatedTo(parameters.Convert());

        void INavigationAware.OnNavigatedFrom(INavigationParameters parameters) => NavigatedFrom(parameters.Convert());

        internal virtual void Initialize(AppNavigationParameters parameters)
        {
            (BindingContext as ViewModelBase)?.OnInitialized(parameters);
        }

        internal virtual void NavigatedTo(AppNavigationParameters parameters)
        {
            InternalOnNavigatedTo(parameters);
            (BindingContext as ViewModelBase)?.OnNavigatedTo(parameters);
        }

        internal virtual void NavigatedFrom(AppNavigationParameters parameters)
        {
            InternalOnNavigatedFrom(parameters);
            (BindingContext as ViewModelBase)?.OnNavigatedFrom(parameters);
        }

        void IApplicationLifecycleAware.OnSleep()
        {
            InternalOnSleep();
            (BindingContext as ViewModelBase)?.OnSleep();
        }

        void IApplicationLifecycleAware.OnResume()
        {
            InternalOnResume();
            (BindingContext as ViewModelBase)?.OnResume();
        }

        /// <summary>This page is shown, new or again (see <see cref="AppNavigationParameters.NavigationMode"/>).</summary>
        protected virtual void InternalOnNavigatedTo(AppNavigationParameters parameters)
        {
        }

        /// <summary>Another page was shown over this one, or this one was removed.</summary>
        protected virtual void InternalOnNavigatedFrom(AppNavigationParameters parameters)
        {
        }

        /// <summary>The app went to the background while this page was shown.</summary>
        protected virtual void InternalOnSleep()
        {
        }

        /// <summary>The app came back to the foreground on this page.</summary>
        protected virtual void InternalOnResume()
        {
        }
    }
}
