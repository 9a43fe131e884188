// Stands in for Prism's generic registration helpers (Prism.Core 7.x IContainerRegistryExtensions and
// Prism.Forms' RegisterForNavigation).
using System;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Ioc
{
    public static class IContainerRegistryExtensions
    {
        public static IContainerRegistry RegisterInstance<TInterface>(this IContainerRegistry containerRegistry, TInterface instance)
            => containerRegistry.RegisterInstance(typeof(TInterface), instance);

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
            => containerRegistry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static IContainerRegistry RegisterSingleton<T>(this IContainerRegistry containerRegistry, Func<T> factory)
            => containerRegistry.RegisterSingleton(typeof(T), () => factory());

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry containerRegistry) where TTo : TFrom
            => containerRegistry.Register(typeof(TFrom), typeof(TTo));

        /// <summary>
        /// Makes <typeparamref name="TView"/> reachable by navigation under <paramref name="name"/>, or
        /// under its class name; its view model is found by naming convention.
        /// </summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name = null) where TView : Page
            => PageNavigationRegistry.Register(name ?? typeof(TView).Name, typeof(TView));

        /// <summary>As above, with <typeparamref name="TViewModel"/> as the page's view model.</summary>
        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry, string name = null) where TView : Page
        {
            PageNavigationRegistry.Register(name ?? typeof(TView).Name, typeof(TView));
            ViewModelLocationProvider.Register(typeof(TView), typeof(TViewModel));
        }
    }

    public static class IContainerProviderExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));
    }
}
