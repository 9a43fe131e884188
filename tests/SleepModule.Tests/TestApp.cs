// The application as the program joins the sleep module: MainActivity's registrations on the phone
// of the monitoring tests, App's event-bus subscription, design width and module catalog, and a
// home page holding the module's two tabs, as the app's MainPage does.
using BRARENEX.Plugin.Audio.Interface;
using Monitoring.Tests;
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using SelreLix.Core.Configuration;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SelreLix.Droid.Services;
using SolsaTor.Core.Common.Events;
using SolsaTor.Core.Web;
using SolsaTor.Module.Sleep;
using SolsaTor.Module.Sleep.Views;
using SolsaTor.UI.Dialogs;
using SolsaTor.UI.Views;
using Xamarin.Forms;

namespace SleepModule.Tests
{
    /// <summary>
    /// Platform registrations for the tests: the device services and the configuration manager that
    /// the app resolves.
    /// </summary>
    public class TestPlatform : IPlatformInitializer
    {
        /// <summary>
        /// Supplied by the caller, so a test chooses the audio manager that the container hands
        /// out.
        /// </summary>
        private readonly IAudioManager _audioManager;

        public TestPlatform(IAudioManager audioManager) => _audioManager = audioManager;

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Each factory returns the service's static Instance, so the container and direct
            // users of Instance share one object.
            containerRegistry.RegisterSingleton<IBluetoothService>(() => BluetoothService.Instance);
            containerRegistry.RegisterSingleton<IMusicService>(() => MusicService.Instance);
            containerRegistry.RegisterSingleton<IKeepLiveService>(() => KeepLiveService.Instance);
            // Registered by type, so the container builds one ScreenService on first resolve.
            containerRegistry.RegisterSingleton<IScreenService, SelreLix.Droid.Device.ScreenService>();
            containerRegistry.RegisterInstance<IAudioManager>(_audioManager);
            // Read from RestAPIHelper's static property when registration runs.
            containerRegistry.RegisterInstance<IConfigurationManager>(RestAPIHelper.ConfigurationManager);
            // Plain Register, so every resolve gets a new navigation service.
            containerRegistry.Register<IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
        }
    }

    public class TestApp : PrismApplication
    {
        /// <summary>
        /// Static, so it outlives a TestApp. Without the unsubscribe in OnInitialized, each app
        /// built in a run would add another handler.
        /// </summary>
        private static SubscriptionToken _mainThreadToken;

        public TestApp(IAudioManager audioManager) : base(new TestPlatform(audioManager))
        {
        }

        /// <summary>
        /// Exposes Prism's protected NavigationService so tests can navigate the app.
        /// </summary>
        public INavigationService AppNavigation => NavigationService;

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.Register<IDialogService, DialogService>();
            containerRegistry.RegisterForNavigation<MainPage>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            // Runs before the module enters the catalog, so the route is set by the time Prism
            // initializes the module under WhenAvailable.
            SolsaTor.Module.Sleep.SleepModule.Init("vue-xm-examine/hc-report");
            moduleCatalog.AddModule<SolsaTor.Module.Sleep.SleepModule>(InitializationMode.WhenAvailable);
        }

        protected override void OnInitialized()
        {
            if (_mainThreadToken != null) EventBus.Instance.Unsubscribe(_mainThreadToken);
            // Forwards each MainThreadEvent's Action to Device.BeginInvokeOnMainThread.
            _mainThreadToken = EventBus.Instance.Subscribe<MainThreadEvent>(e => Device.BeginInvokeOnMainThread(e.Action), "");
            // Resolving here creates the screen-service singleton and sets its design width to
            // 414.
            Container.Resolve<IScreenService>().DesignWidth = 414;
        }
    }

    /// <summary>
    /// Builds the module's two tab views directly inside a StackLayout.
    /// </summary>
    public class MainPage : TabPageBase
    {
        public MainPage()
        {
            Content = new StackLayout { Children = { new PrepareSleepView(), new HistoryView() } };
        }
    }
}
