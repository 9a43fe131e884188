using System;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using SelreLix.Core.Navigation;

namespace SelreLix.Core.Prism.Navigation
{
    /// <summary>
    /// <see cref="IAppNavigationService"/> on Prism's navigation. Registered in the application
    /// container, it is built for each page's view model with that page's INavigationService, so it
    /// navigates from that page.
    /// </summary>
    public class AppNavigationService : IAppNavigationService
    {
        /// <summary>The page a web address opens in; it reads the "Title" and "Source" parameters.</summary>
        private const string WebViewPage = "WebViewPage";

        /// <summary>The popup page; it reads the "Info" and "DynamicPageType" parameters.</summary>
        private const string PopupPage = "PopupPage";

        /// <summary>The page that holds the pages of a new start, as the application's first navigation.</summary>
        private const string NavigationPage = "NavigationPage";

        private readonly INavigationService _navigationService;

        public AppNavigationService(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Task<INavigationResult> NavigateAsync(string name, AppNavigationParameters parameters = null)
            => _navigationService.NavigateAsync(name, ToNavigationParameters(parameters));

        public Task<INavigationResult> GoBackAsync(AppNavigationParameters parameters = null)
            => _navigationService.GoBackAsync(ToNavigationParameters(parameters));

        /// <summary>
        /// Goes back as many pages as the path holds after the last page named <paramref name="name"/>.
        /// </summary>
        public Task<INavigationResult> GoBackAsync(string name, AppNavigationParameters parameters = null)
        {
            var segments = GetNavigationUriPath().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var index = Array.LastIndexOf(segments, name);
            if (index < 0)
            {
                return Task.FromResult<INavigationResult>(new NavigationResult { Exception = new InvalidOperationException($"No page named '{name}' is on the navigation path.") });
            }
            return _navigationService.NavigateAsync(string.Concat(Enumerable.Repeat("../", segments.Length - 1 - index)), ToNavigationParameters(parameters));
        }

        public Task<INavigationResult> GoBackToRootAsync(AppNavigationParameters parameters = null)
            => _navigationService.GoBackToRootAsync(ToNavigationParameters(parameters));

        public Task<INavigationResult> NavigateAndClearAllAsync(string name)
            => _navigationService.NavigateAsync($"/{NavigationPage}/{name}");

        /// <summary>
        /// Web opens the web view page on url under title; Scheme navigates to url; the other types
        /// show the popup page, which gets the whole description as "Info" and its type as
        /// "DynamicPageType".
        /// </summary>
        public Task<INavigationResult> NavigateDynamicAsync(DynamicNavigationParameters parameters)
        {
            var pageType = (DynamicPageType)parameters.type;
            switch (pageType)
            {
                case DynamicPageType.Web:
                    return NavigateAsync(WebViewPage, new AppNavigationParameters { { "Title", parameters.title }, { "Source", parameters.url } });
                case DynamicPageType.Scheme:
                    return NavigateAsync(parameters.url);
                default:
                    return NavigateAsync(PopupPage, new AppNavigationParameters { { "Info", parameters }, { "DynamicPageType", pageType } });
            }
        }

        public string GetNavigationUriPath() => _navigationService.GetNavigationUriPath();

        private static NavigationParameters ToNavigationParameters(AppNavigationParameters parameters)
        {
            if (parameters == null)
            {
                return null;
            }
            var result = new NavigationParameters();
            foreach (var entry in parameters)
            {
                result.Add(entry.Key, entry.Value);
            }
            return result;
        }
    }
}
