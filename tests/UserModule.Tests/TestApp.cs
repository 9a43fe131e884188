// The application as the program joins the user module: the registrations of MainActivity's
// AndroidInitializer and of App (RegisterTypes, ConfigureModuleCatalog), with stand-ins for the
// app's own pages that the module's configuration names.
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Navigation;
using SelreLix.Core.Configuration;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SolsaTor.Module.User;
using SolsaTor.Module.Users;
using SolsaTor.UI.Dialogs;
using WeChat.Core;
using Xamarin.Forms;

namespace UserModule.Tests
{
    /// <summary>
    /// Makes the registrations that the platform layer supplies: the WeChat helper, the given
    /// settings and the app navigation service.
    /// </summary>
    public class TestPlatform : IPlatformInitializer
    {
        private readonly IConfigurationManager _configuration;

        public TestPlatform(IConfigurationManager configuration) => _configuration = configuration;

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<IWeChatHelper>(WeChat.Android.WeChatHelper.GetInstance());
            // Registering the settings passed in lets a TestApp run either on the fixture's
            // settings or on a fresh file.
            containerRegistry.RegisterInstance<IConfigurationManager>(_configuration);
            containerRegistry.Register<IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
        }
    }

    /// <summary>
    /// Each construction builds a new Prism application and container, and Application.Current,
    /// which CurrentPage reads, then points at it.
    /// </summary>
    public class TestApp : PrismApplication
    {
        public TestApp(IConfigurationManager configuration) : base(new TestPlatform(configuration))
        {
        }

        /// <summary>
        /// Exposes Prism's protected NavigationService so that StartAsync can navigate.
        /// </summary>
        public INavigationService AppNavigation => NavigationService;

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Lets the URIs used by the tests begin with NavigationPage/.
            containerRegistry.RegisterForNavigation<NavigationPage>();
            // The view models ask for IDialogService; the app registers its implementation.
            containerRegistry.Register<IDialogService, DialogService>();
            // The module configuration names MainPage after login and SimpleQAPage after
            // registration, so both must be navigable.
            containerRegistry.RegisterForNavigation<MainPage>();
            containerRegistry.RegisterForNavigation<SimpleQAPage>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            // Runs on every construction, so each new TestApp applies this configuration again.
            SolsaTor.Module.User.UserModule.Init(new UserModuleConfiguration
            {
                UserAgreementUrl = "vue-xm-examine/UserAgreement.html",
                PrivacyAgreementUrl = "vue-xm-examine/privacyAgreement.html",
                LoginNextPageUrl = nameof(MainPage),
                RegisterNextPageUrl = nameof(SimpleQAPage),
                DebugMode = false,
                LoginPage = "LoginPage",
                ShowPrivacyPage = true,
                EnableCloseAccount = true,
            });
            // WhenAvailable loads the user module while the application starts.
            moduleCatalog.AddModule<SolsaTor.Module.User.UserModule>(InitializationMode.WhenAvailable);
        }

        /// <summary>
        /// Empty, so the app opens no page by itself; every test chooses its page through
        /// StartAsync.
        /// </summary>
        protected override void OnInitialized()
        {
        }
    }

    /// <summary>
    /// Empty page that login can land on.
    /// </summary>
    public class MainPage : ContentPage
    {
    }

    /// <summary>
    /// Empty page that registration can land on.
    /// </summary>
    public class SimpleQAPage : ContentPage
    {
    }
}
