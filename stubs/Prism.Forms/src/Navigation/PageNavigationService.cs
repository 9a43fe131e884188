// Stands in for Prism's Prism.Navigation.PageNavigationService (Prism.Forms 7.x): creates the pages named
// by a navigation URI through the container, places them on Xamarin.Forms' navigation stacks and calls
// IInitialize and INavigationAware on each page and its view model.
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prism.Ioc;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Prism.Navigation
{
    public class PageNavigationService : INavigationService
    {
        private readonly IContainerProvider _container;

        /// <summary>The page or view this service navigates from; null for the application's own service.</summary>
        internal Element Owner { get; set; }

        public PageNavigationService(IContainerProvider container)
        {
            _container = container;
        }

        public Task<INavigationResult> NavigateAsync(string name) => NavigateAsync(name, null);

        public async Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters)
        {
            try
            {
                var names = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (names.Length > 0 && names.All(n => n == ".."))
                {
                    return await GoBackAsync(names.Length, parameters);
                }
                // A relative URI goes above the current page; with no main page yet, its first page
                // becomes the main page, as for an absolute one.
                var parent = name.StartsWith("/") ? null : CurrentPage();
                var from = parent ?? TopPage();
                foreach (var segment in name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var query = segment.IndexOf('?');
                    var segmentParameters = CreateParameters(query < 0 ? null : segment.Substring(query + 1), parameters, NavigationMode.New);
                    var page = CreatePage(query < 0 ? segment : segment.Substring(0, query));
                    Invoke<IInitialize>(page, aware => aware.Initialize(segmentParameters));
                    await PlaceAsync(parent, page);
                    if (from != null)
                    {
                        Invoke<INavigationAware>(from, aware => aware.OnNavigatedFrom(segmentParameters));
                    }
                    Invoke<INavigationAware>(page, aware => aware.OnNavigatedTo(segmentParameters));
                    parent = from = page;
                }
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        public Task<INavigationResult> GoBackAsync() => GoBackAsync(null);

        public virtual Task<INavigationResult> GoBackAsync(INavigationParameters parameters) => GoBackAsync(1, parameters);

        /// <summary>
        /// Removes the page this service belongs to and the <paramref name="count"/> - 1 pages below
        /// it; only the page left and the page then shown are told.
        /// </summary>
        private async Task<INavigationResult> GoBackAsync(int count, INavigationParameters parameters)
        {
            try
            {
                var page = CurrentPage();
                Page left = null;
                for (var i = 0; i < count; i++)
                {
                    var modal = page?.Parent as NavigationPage ?? page;
                    Page removed;
                    if (page?.Parent is NavigationPage navigationPage && navigationPage.Navigation.NavigationStack.Count > 1)
                    {
                        removed = await navigationPage.PopAsync();
                    }
                    else if (modal != null && modal.Navigation.ModalStack.Contains(modal))
                    {
                        removed = await modal.Navigation.PopModalAsync();
                    }
                    else
                    {
                        return new NavigationResult { Exception = new InvalidOperationException("There is no page to go back to.") };
                    }
                    left = left ?? removed;
                    page = TopPage();
                }
                var backParameters = CreateParameters(null, parameters, NavigationMode.Back);
                Invoke<INavigationAware>((left as NavigationPage)?.CurrentPage ?? left, aware => aware.OnNavigatedFrom(backParameters));
                Invoke<INavigationAware>(TopPage(), aware => aware.OnNavigatedTo(backParameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        public async Task<INavigationResult> GoBackToRootAsync(INavigationParameters parameters = null)
        {
            try
            {
                if (!(CurrentPage()?.Parent is NavigationPage navigationPage) || navigationPage.Navigation.NavigationStack.Count < 2)
                {
                    return new NavigationResult { Exception = new InvalidOperationException("There is no page to go back to.") };
                }
                var removed = navigationPage.CurrentPage;
                await navigationPage.PopToRootAsync();
                var backParameters = CreateParameters(null, parameters, NavigationMode.Back);
                Invoke<INavigationAware>(removed, aware => aware.OnNavigatedFrom(backParameters));
                Invoke<INavigationAware>(navigationPage.RootPage, aware => aware.OnNavigatedTo(backParameters));
                return new NavigationResult { Success = true };
            }
            catch (Exception ex)
            {
                return new NavigationResult { Exception = ex };
            }
        }

        /// <summary>
        /// The registered names of the pages from the main page to the page this service belongs to,
        /// modal pages after those they were shown over: "/NavigationPage/ViewA/ViewB".
        /// </summary>
        internal string GetNavigationUriPath()
        {
            var current = CurrentPage();
            var main = Application.Current?.MainPage;
            var path = new StringBuilder();
            if (main == null)
            {
                return string.Empty;
            }
            foreach (var shown in new[] { main }.Concat(main.Navigation.ModalStack))
            {
                var pages = shown is NavigationPage navigationPage ? new[] { shown }.Concat(navigationPage.Navigation.NavigationStack) : new[] { shown };
                foreach (var page in pages)
                {
                    path.Append('/').Append(PageNavigationRegistry.GetPageName(page.GetType()));
                    if (page == current)
                    {
                        return path.ToString();
                    }
                }
            }
            return path.ToString();
        }

        /// <summary>
        /// Builds the page registered under <paramref name="name"/>; a page constructor that asks for an
        /// INavigationService gets one that navigates from that page. Its view model is wired unless the
        /// page turned that off.
        /// </summary>
        private Page CreatePage(string name)
        {
            var service = Create(_container, null);
            var page = (Page)_container.Resolve(PageNavigationRegistry.GetPageType(name), (typeof(INavigationService), service));
            service.Owner = page;
            if (ViewModelLocator.GetAutowireViewModel(page) == null)
            {
                ViewModelLocator.SetAutowireViewModel(page, true);
            }
            return page;
        }

        /// <summary>
        /// With no parent the page becomes the main page; a page goes onto the navigation page it is
        /// placed in or beside; anything else, a navigation page included, is shown modally.
        /// </summary>
        protected virtual Task PlaceAsync(Page parent, Page page)
        {
            if (parent == null)
            {
                Application.Current.MainPage = page;
                return Task.CompletedTask;
            }
            if (!(page is NavigationPage))
            {
                if (parent is NavigationPage navigationPage)
                {
                    return navigationPage.PushAsync(page);
                }
                if (parent.Parent is NavigationPage owner)
                {
                    return owner.PushAsync(page);
                }
            }
            return parent.Navigation.PushModalAsync(page);
        }

        /// <summary>
        /// The page that sits on a navigation stack and holds the owner (a tab's page gives its tabbed
        /// page); the top page when this service has no owner or the owner is not on a page yet.
        /// </summary>
        private Page CurrentPage()
        {
            var element = Owner;
            while (element != null && !(element is Page))
            {
                element = element.Parent;
            }
            var page = (Page)element;
            while (page?.Parent is Page container && !(container is NavigationPage))
            {
                page = container;
            }
            return page ?? TopPage();
        }

        /// <summary>The navigation service registered in the container (a plug-in may replace it), navigating from <paramref name="owner"/>.</summary>
        internal static PageNavigationService Create(IContainerProvider container, Element owner)
        {
            var service = (PageNavigationService)container.Resolve(typeof(INavigationService));
            service.Owner = owner;
            return service;
        }

        /// <summary>The page shown to the user: the top modal page or the main page, inside its navigation page.</summary>
        protected internal static Page TopPage()
        {
            var main = Application.Current?.MainPage;
            if (main == null)
            {
                return null;
            }
            var modalStack = main.Navigation.ModalStack;
            var top = modalStack.Count > 0 ? modalStack[modalStack.Count - 1] : main;
            return (top as NavigationPage)?.CurrentPage ?? top;
        }

        protected static NavigationParameters CreateParameters(string query, INavigationParameters parameters, NavigationMode mode)
        {
            var result = query == null ? new NavigationParameters() : new NavigationParameters(query);
            if (parameters != null)
            {
                foreach (var entry in parameters)
                {
                    result.Add(entry.Key, entry.Value);
                }
            }
            result.NavigationMode = mode;
            return result;
        }

        /// <summary>Calls <paramref name="action"/> on the page and on its view model.</summary>
        protected internal static void Invoke<T>(Page page, Action<T> action) where T : class
        {
            if (page is T view)
            {
                action(view);
            }
            if (page?.BindingContext is T viewModel && !ReferenceEquals(viewModel, page))
            {
                action(viewModel);
            }
        }
    }
}
