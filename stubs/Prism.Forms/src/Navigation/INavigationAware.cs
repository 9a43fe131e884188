// Stands in for Prism's Prism.Navigation.INavigationAware and IInitialize (Prism.Forms 7.x): the
// callbacks a page or its view model gets from navigation.
namespace Prism.Navigation
{
    public interface INavigationAware
    {
        /// <summary>Another page has been shown over this one, or this one was removed.</summary>
        void OnNavigatedFrom(INavigationParameters parameters);

        /// <summary>This page is now shown, new or again.</summary>
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface IInitialize
    {
        /// <summary>Called once on a new page and its view model, before the page is shown.</summary>
        void Initialize(INavigationParameters parameters);
    }
}
