// Stands in for Prism's Prism.PrismApplicationBase and IPlatformInitializer (Prism.Forms 7.x): the
// Xamarin.Forms application that builds the container, loads the modules, owns the first navigation and
// tells the page shown when the application sleeps and resumes.
using Prism.AppModel;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    /// <summary>The platform head's registrations, made before the application's own.</summary>
    public interface IPlatformInitializer
    {
        void RegisterTypes(IContainerRegistry containerRegistry);
    }

    public abstract class PrismApplicationBase : Application
    {
        private readonly IContainerExtension _containerExtension;

        public new static PrismApplicationBase Current => (PrismApplicationBase)Application.Current;

        public IContainerProvider Container => _containerExtension;

        /// <summary>Navigates from the application itself: the first page it shows becomes the main page.</summary>
        protected INavigationService NavigationService { get; set; }

        /// <summary>
        /// Runs the whole start, in this order: the platform's RegisterTypes, RegisterTypes,
        /// ConfigureModuleCatalog, each module's RegisterTypes then OnInitialized, and OnInitialized.
        /// </summary>
        protected PrismApplicationBase(IPlatformInitializer platformInitializer)
        {
            _containerExtension = CreateContainerExtension();
            ViewModelLocationProvider.ViewModelFactory = (view, type) =>
                _containerExtension.Resolve(type, (typeof(INavigationService), PageNavigationService.Create(_containerExtension, view as Element)));

            var moduleCatalog = new ModuleCatalog();
            _containerExtension.RegisterInstance(typeof(IContainerProvider), _containerExtension);
            _containerExtension.Register(typeof(INavigationService), typeof(PageNavigationService));
            _containerExtension.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            platformInitializer?.RegisterTypes(_containerExtension);
            RegisterTypes(_containerExtension);
            ConfigureModuleCatalog(moduleCatalog);
            NavigationService = PageNavigationService.Create(_containerExtension, null);
            moduleCatalog.InitializeModules(_containerExtension);
            OnInitialized();
        }

        protected abstract IContainerExtension CreateContainerExtension();

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        protected abstract void OnInitialized();

        /// <summary>The page shown, and its view model, get OnSleep when they are IApplicationLifecycleAware.</summary>
        protected override void OnSleep()
            => PageNavigationService.Invoke<IApplicationLifecycleAware>(PageNavigationService.TopPage(), aware => aware.OnSleep());

        protected override void OnResume()
            => PageNavigationService.Invoke<IApplicationLifecycleAware>(PageNavigationService.TopPage(), aware => aware.OnResume());
    }
}
