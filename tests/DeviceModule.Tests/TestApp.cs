// The application as the program joins the device module: the registrations of MainActivity's
// AndroidInitializer and of App (RegisterTypes, ConfigureModuleCatalog) that the device screens use.
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using SelreLix.Core.Configuration;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SelreLix.Droid.Services;
using SolsaTor.Core.Device;
using SolsaTor.Module.Device.Logic;
using SolsaTor.UI.Dialogs;
using Xamarin.Forms;

namespace DeviceModule.Tests
{
    /// <summary>
    /// Supplies the platform-side registrations to the Prism application. It is passed into the
    /// PrismApplication base constructor, so its RegisterTypes runs alongside TestApp's own.
    /// </summary>
    public class TestPlatform : IPlatformInitializer
    {
        /// <summary>
        /// Held so that the test decides which configuration the container hands out.
        /// </summary>
        private readonly IConfigurationManager _settings;

        public TestPlatform(IConfigurationManager settings) => _settings = settings;

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Bluetooth is registered through a factory that returns the shared instance, and
            // Wi-Fi is registered as its shared instance directly; either way the container
            // resolves the process-wide object.
            containerRegistry.RegisterSingleton<IBluetoothService>(() => BluetoothService.Instance);
            containerRegistry.RegisterInstance<IWifiService>(WifiService.Instance);
            containerRegistry.RegisterInstance<IConfigurationManager>(_settings);
            // Register rather than RegisterSingleton, so each resolution creates a new navigation
            // service.
            containerRegistry.Register<IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
        }
    }

    public class TestApp : PrismApplication
    {
        public TestApp(IConfigurationManager settings) : base(new TestPlatform(settings))
        {
        }

        /// <summary>
        /// Exposes the protected NavigationService so that tests can navigate.
        /// </summary>
        public INavigationService AppNavigation => NavigationService;

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.Register<IDialogService, DialogService>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            DeviceModuleBase.Init(new DeviceType[] { DeviceType.EvveVo, DeviceType.EvveVoPro });
            // WhenAvailable has Prism initialize the module as soon as the catalog is loaded, not
            // on demand.
            moduleCatalog.AddModule<SolsaTor.Module.Device.DeviceModule>(InitializationMode.WhenAvailable);
        }

        /// <summary>
        /// Left empty so that nothing is navigated to at start-up; the first navigation is left to
        /// the test.
        /// </summary>
        protected override void OnInitialized()
        {
        }
    }
}
