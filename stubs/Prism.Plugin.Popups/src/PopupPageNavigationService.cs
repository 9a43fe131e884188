// Stands in for Prism.Plugin.Popups 7.x: its registration (RegisterPopupNavigationService) and the
// navigation service it registers, which puts Rg.Plugins.Popup popup pages on the popup stack and
// closes the top popup first when going back.
using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Plugin.Popups
{
    public static class PopupRegistrationExtensions
    {
        /// <summary>Every INavigationService the application and its pages get is the popup-aware one.</summary>
        public static IContainerRegistry RegisterPopupNavigationService(this IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance(typeof(IPopupNavigation), PopupNavigation.Instance);
            return containerRegistry.Register(typeof(INavigationService), typeof(PopupPageNavigationService));
        }
    }

    public class PopupPageNavigationService : PageNavigationService
    {
        private readonly IPopupNavigation _popupNavigation;

        public PopupPageNavigationService(IContainerProvider container, IPopupNavigation popupNavigation) : base(container)
        {
            _popupNavigation = popupNavigation;
        }

        /// <summary>
        /// A popup page goes on the popup stack; a page opened from a popup goes over the page under
        /// the popups.
        /// </summary>
        protected override Task PlaceAsync(Page parent, Page page)
        {
            if (page is PopupPage popup)
            {
                return _popupNavigation.PushAsync(popup);
            }
            return base.PlaceAsync(parent is PopupPage ? TopPage() : parent, page);
        }

        /// <summary>Closes the top popup, whoever opened it; with none open, goes back a page.</summary>
        public override async Task<INavigationResult> GoBackAsync(INavigationParameters parameters)
        {
            var popup = _popupNavigation.PopupStack.LastOrDefault();
            if (popup == null)
            {
                return await base.GoBackAsync(parameters);
            }
            try
            {
                await _popupNavigation.RemovePageAsync(popup);
                var backParameters = CreateParameters(null, parameters, NavigationMode.Back);
                Invoke<INavigationAware>(popup, aware => aware.OnNavigatedFrom(backParameters));
                Invoke<INavigationAware>(_popupNavigation.PopupStack.LastOrDefault() ?? TopPage(), aware => aware.OnNavigatedTo(backParameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }
    }
}
