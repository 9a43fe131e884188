// Stands in for Prism's Prism.Navigation.INavigationService, INavigationResult, NavigationResult and the
// GetNavigationUriPath extension (Prism.Forms 7.x).
using System;
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationService
    {
        /// <summary>
        /// Shows the pages named by <paramref name="name"/>, one per '/'-separated segment (each may carry
        /// a "?key=value" query). A leading '/' replaces the application's main page; otherwise the pages
        /// go above the page this service belongs to. A name of "../" segments alone goes back that
        /// many pages.
        /// </summary>
        Task<INavigationResult> NavigateAsync(string name);

        Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters);

        /// <summary>Removes the page this service belongs to and shows the one below it.</summary>
        Task<INavigationResult> GoBackAsync();

        Task<INavigationResult> GoBackAsync(INavigationParameters parameters);

        /// <summary>Removes every page above the first one of the navigation page.</summary>
        Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null);
    }

    public interface INavigationResult
    {
        bool Success { get; }

        Exception Exception { get; }
    }

    public class NavigationResult : INavigationResult
    {
        public bool Success { get; set; }

        public Exception Exception { get; set; }
    }

    public static class INavigationServiceExtensions
    {
        /// <summary>
        /// The registered names of the pages from the main page to the page the service belongs to,
        /// as an absolute URI: "/NavigationPage/ViewA/ViewB".
        /// </summary>
        public static string GetNavigationUriPath(this INavigationService navigationService)
            => ((PageNavigationService)navigationService).GetNavigationUriPath();
    }
}
