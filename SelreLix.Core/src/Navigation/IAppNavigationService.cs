using System.Threading.Tasks;
using Prism.Navigation;

namespace SelreLix.Core.Navigation
{
    /// <summary>
    /// The navigation a view model is given: it navigates from the page the view model belongs to.
    /// Pages are named as they were registered for navigation; a URI joins names with '/', and each
    /// name may carry a "?key=value" query.
    /// </summary>
    public interface IAppNavigationService
    {
        /// <summary>Shows the pages of <paramref name="name"/> above the current page.</summary>
        Task<INavigationResult> NavigateAsync(string name, AppNavigationParameters parameters = null);

        /// <summary>Removes the current page; the page below receives <paramref name="parameters"/>.</summary>
        Task<INavigationResult> GoBackAsync(AppNavigationParameters parameters = null);

        /// <summary>
        /// Removes every page above the nearest page named <paramref name="name"/> on the navigation
        /// path; that page receives <paramref name="parameters"/>. Fails when no such page is on the path.
        /// </summary>
        Task<INavigationResult> GoBackAsync(string name, AppNavigationParameters parameters = null);

        /// <summary>Removes every page above the first one of the navigation page.</summary>
        Task<INavigationResult> GoBackToRootAsync(AppNavigationParameters parameters = null);

        /// <summary>Drops every page shown and starts again from <paramref name="name"/> in a new navigation page.</summary>
        Task<INavigationResult> NavigateAndClearAllAsync(string name);

        /// <summary>Navigates as <paramref name="parameters"/> describe (see <see cref="DynamicPageType"/>).</summary>
        Task<INavigationResult> NavigateDynamicAsync(DynamicNavigationParameters parameters);

        /// <summary>
        /// The names of the pages from the main page to the current one, as an absolute URI such as
        /// "/NavigationPage/LoginPage/UpdateUserInfoPage".
        /// </summary>
        string GetNavigationUriPath();
    }
}
