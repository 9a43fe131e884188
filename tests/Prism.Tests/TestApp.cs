// Test doubles: an application, a module and pages shaped like the program's (App.xaml.cs,
// UserModule.cs, MainActivity.cs' AndroidInitializer).
using System.Collections.Generic;
using System.ComponentModel;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Tests
{
    public interface IGreeter { }

    public class Greeter : IGreeter { }

    public interface IClock { }

    public class Clock : IClock { }

    /// <summary>
    /// Handed to the PrismApplication base constructor by TestApp; its RegisterTypes runs before
    /// the app's own, as the startup-order test checks.
    /// </summary>
    public class PlatformInitializer : IPlatformInitializer
    {
        /// <summary>
        /// Static and never reset; it counts runs of the IClock factory, so readers compare it
        /// before and after resolving.
        /// </summary>
        public static int ClocksMade;

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            TestApp.Log.Add("platform.RegisterTypes");
            // A singleton registered through a factory delegate, so within one container the
            // factory should run once, which ClocksMade lets tests observe.
            containerRegistry.RegisterSingleton<IClock>(() => { ClocksMade++; return new Clock(); });
            // As the Android head's AndroidInitializer registers it.
            containerRegistry.Register<SelreLix.Core.Navigation.IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
        }
    }

    public class GreeterModule : IModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            TestApp.Log.Add("module.RegisterTypes");
            // Registered by the module rather than the app, so IGreeter resolves only once module
            // registration has run.
            containerRegistry.RegisterSingleton<IGreeter, Greeter>();
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // The resolve checks that the module's registrations are in place by OnInitialized;
            // the logged True or False is part of the expected startup sequence.
            TestApp.Log.Add("module.OnInitialized " + (containerProvider.Resolve<IGreeter>() != null));
        }
    }

    public class TestApp : PrismApplication
    {
        /// <summary>
        /// Shared by every TestApp and cleared by the PrismTests constructor; each override below
        /// appends its name in the order Prism calls it.
        /// </summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>
        /// The base constructor runs the whole Prism startup, so all log entries are written before
        /// this body runs.
        /// </summary>
        public TestApp() : base(new PlatformInitializer())
        {
        }

        /// <summary>
        /// Exposes the application's protected NavigationService so tests can navigate from
        /// outside.
        /// </summary>
        public INavigationService AppNavigation => NavigationService;

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            Log.Add("RegisterTypes");
            // Lets the first segment of paths such as NavigationPage/FirstPage resolve.
            containerRegistry.RegisterForNavigation<NavigationPage>();
            // FirstPage and SecondPage share PageViewModel. The five pages after them get
            // AppPageViewModel, whose constructor needs the app navigation service registered by
            // PlatformInitializer.
            containerRegistry.RegisterForNavigation<Views.FirstPage, ViewModels.PageViewModel>();
            containerRegistry.RegisterForNavigation<Views.SecondPage, ViewModels.PageViewModel>();
            containerRegistry.RegisterForNavigation<Views.DevicesPage, ViewModels.AppPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.DeviceTypePage, ViewModels.AppPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.DeviceDetailsPage, ViewModels.AppPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.WebViewPage, ViewModels.AppPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.PopupPage, ViewModels.AppPageViewModel>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            Log.Add("ConfigureModuleCatalog");
            // WhenAvailable initializes the module during startup, which puts its log entries
            // before the app's OnInitialized.
            moduleCatalog.AddModule<GreeterModule>(InitializationMode.WhenAvailable);
        }

        protected override void OnInitialized()
        {
            Log.Add("OnInitialized");
        }
    }
}

namespace Prism.Tests.Views
{
    /// <summary>
    /// Empty pages whose types alone matter, as navigation keys and, for ConventionPage, as the
    /// view name for the view-model convention.
    /// </summary>
    public class FirstPage : ContentPage { }

    public class SecondPage : ContentPage { }

    public class ConventionPage : ContentPage { }

    public class DevicesPage : ContentPage { }

    public class DeviceTypePage : ContentPage { }

    public class DeviceDetailsPage : ContentPage { }

    public class WebViewPage : ContentPage { }

    public class PopupPage : ContentPage { }
}

namespace Prism.Tests.ViewModels
{
    /// <summary>
    /// Records each lifecycle call Prism makes on it, in order, with the parameters passed, so
    /// navigation tests can inspect them.
    /// </summary>
    public class PageViewModel : INavigationAware, IInitialize, INotifyPropertyChanged
    {
        public readonly List<(string Call, INavigationParameters Parameters)> Calls = new List<(string, INavigationParameters)>();

        /// <summary>
        /// Both arguments come from the container during navigation; the command test passes nulls
        /// because they are only stored.
        /// </summary>
        public PageViewModel(INavigationService navigationService, IGreeter greeter)
        {
            NavigationService = navigationService;
            Greeter = greeter;
        }

        public INavigationService NavigationService { get; }

        public IGreeter Greeter { get; }

        private string _name;
        public string Name
        {
            get => _name;
            // PropertyChanged is raised on every set, even when the value is unchanged; a command
            // observing Name listens to this event.
            set { _name = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name))); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void Initialize(INavigationParameters parameters) => Calls.Add(("Initialize", parameters));

        public void OnNavigatedFrom(INavigationParameters parameters) => Calls.Add(("OnNavigatedFrom", parameters));

        public void OnNavigatedTo(INavigationParameters parameters) => Calls.Add(("OnNavigatedTo", parameters));
    }

    /// <summary>
    /// Found by the default convention for Views.ConventionPage: the Views namespace becomes
    /// ViewModels and the suffix ViewModel is appended.
    /// </summary>
    public class ConventionPageViewModel
    {
        public ConventionPageViewModel(IGreeter greeter)
        {
            Greeter = greeter;
        }

        public IGreeter Greeter { get; }
    }

    /// <summary>Shaped like the program's view models: it is given the app navigation service.</summary>
    public class AppPageViewModel : INavigationAware
    {
        /// <summary>
        /// Parameters of each OnNavigatedTo call, in arrival order.
        /// </summary>
        public readonly List<INavigationParameters> NavigatedTo = new List<INavigationParameters>();

        public AppPageViewModel(SelreLix.Core.Navigation.IAppNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public SelreLix.Core.Navigation.IAppNavigationService NavigationService { get; }

        public void OnNavigatedFrom(INavigationParameters parameters) { }

        public void OnNavigatedTo(INavigationParameters parameters) => NavigatedTo.Add(parameters);
    }
}
