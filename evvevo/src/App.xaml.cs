/*
 * Sets up a Prism app with a DryIoc container. It configures REST addresses, registers pages, and
 * wires in the user, device and sleep modules; Prism runs these registration hooks before
 * OnInitialized. OnInitialized then subscribes to the event bus and sets up the screen service,
 * WeChat, pickers, culture, Material theme and audio cache. It next opens the first page the user
 * module picks, and finally asks for notification permission and checks for an update, in that
 * order. A static token list is shared across App instances so event subscriptions are replaced
 * rather than stacked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism;
using Prism.DryIoc;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Plugin.Popups;
using SelreLix.Core;
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using SelreLix.Core.Utils;
using SelreLix.Core.Configuration;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.UI.Dialogs;
using SolsaTor.Core.Common.Events;
using SolsaTor.Core.Common.Themes;
using SolsaTor.Core.Device;
using SolsaTor.Core.HCService;
using SolsaTor.Core.Update;
using SolsaTor.Core.Business;
using SolsaTor.Core.Web;
using SolsaTor.Module.User;
using SolsaTor.Module.Users;
using SolsaTor.Module.Device;
using SolsaTor.Module.Device.Logic;
using SolsaTor.Module.Sleep;
using evvevo.Themes;
using evvevo.Views;
using WeChat.Core;
using SolsaTor.UI.Themes;
using BRARENEX.Plugin.Audio.Solution;
using XF.Material.Forms;
using Syncfusion.Licensing;
using Syncfusion.SfPicker.XForms;
using PickerResourceManager = Syncfusion.SfPicker.XForms.PickerResourceManager;

namespace evvevo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : PrismApplication
    {
        /// <summary>
        /// Route name used as the page to open after login; it matches the MainPage registration in
        /// RegisterTypes.
        /// </summary>
        internal const string DefaultMainPageUri = "MainPage";
        /// <summary>
        /// Passed as the last argument to RestAPIHelper.Initialize in RegisterTypes.
        /// </summary>
        private const string DEFAULT_API_URL = "cloud-app-springboot";
        public const bool IsWifiEnabled = false;
        /// <summary>
        /// Static, so tokens from an earlier App instance are still here when SubscribeEventBus
        /// runs again and can be unsubscribed.
        /// </summary>
        private static List<SubscriptionToken> _subscribeTokenList = new List<SubscriptionToken>();

        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        protected override async void OnInitialized()
        {
            InitializeComponent();

            SubscribeEventBus();

            var screenService = Container.Resolve<IScreenService>();
            screenService.DesignWidth = 414;
            // Stored in application Resources under the key "SS" so XAML can reach the resolved
            // screen service.
            Resources.Add("SS", screenService);

            VersionTracking.Track();

            ServicePointManager.ServerCertificateValidationCallback = delegate (
                object s,
                X509Certificate certificate,
                X509Chain chain,
                SslPolicyErrors sslPolicyErrors)
            {
                // Accepts a server certificate only when validation reported no policy errors.
                return sslPolicyErrors == SslPolicyErrors.None;
            };

            Container.Resolve<IWeChatHelper>().Initialize("YOUR_WECHAT_APP_ID", "https://www.app.example/evvevo/");

            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            var asm = this.GetType().Assembly;
            // The resource base name is built from the assembly name, e.g. an assembly "evvevo"
            // gives "evvevo.Resources.Syncfusion.SfPicker.XForms".
            PickerResourceManager.Manager = new ResourceManager(asm.GetName().Name + ".Resources.Syncfusion.SfPicker.XForms", asm);
            // Changes only the current thread's UI culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            Material.Init(this);
            Material.Use("Material.Configuration");
            // The same dark theme is passed for both arguments.
            ThemeHelper.Instance.Init(new DarkTheme(), new DarkTheme());
            Vapolia.WheelPickerCore.Config.License = @"YOUR_WHEELPICKER_LICENSE";

            // Audio is cached in an "Audio" folder under the platform cache directory.
            AudioManagerBase.Init(System.IO.Path.Combine(FileSystem.CacheDirectory, "Audio"), true, "YOUR_AUDIO_KEY", "YOUR_AUDIO_SECRET", true, 2);

            var defaultRoutePath = UserModule.GetFirstPage();
            // Wrapping the first page in NavigationPage gives later navigations a stack to push
            // onto.
            await NavigationService.NavigateAsync($"NavigationPage/{defaultRoutePath}");

            HCServiceController.Init(RestAPIHelper.URI_PROJECT);
            // These calls are awaited in sequence, so the update check starts only after the
            // notification prompt has finished.
            await CheckNotifyPermissionAsync();
            await CheckUpdateAsync();
        }

        protected void SubscribeEventBus()
        {
            // Tokens left from an earlier call are unsubscribed first, so each handler is
            // registered once however often this runs.
            if (_subscribeTokenList.Count > 0)
            {
                foreach (var subscribe in _subscribeTokenList)
                {
                    EventBus.Instance.Unsubscribe(subscribe);
                }
                _subscribeTokenList.Clear();
            }
            // Actions sent through MainThreadEvent are queued onto the UI thread, so any thread
            // can publish them.
            _subscribeTokenList.Add(EventBus.Instance.Subscribe<MainThreadEvent>((e) => Device.BeginInvokeOnMainThread(e.Action), ""));
            // On a theme change, the status bar takes the current "PrimaryBackgroundColor"
            // resource.
            _subscribeTokenList.Add(EventBus.Instance.Subscribe<ThemeChangedEvent>((e) => Material.PlatformConfiguration.ChangeStatusBarColor((Color)Resources["PrimaryBackgroundColor"]), ""));
        }


        private async Task CheckUpdateAsync()
        {
            var resp = await UpdateAPI.Instance.CheckUpdateAsync(UpdateType.EvveVo, BusinessController.Instance.ChannelCode);
            if (resp.Response != null)
            {
                var info = resp.Response.update;
                if (info != null)
                {
                    var currentBuild = VersionTracking.CurrentBuild;
                    var newBuild = info.version;
                    // Upgrades only when both build strings parse as integers and the server's is
                    // larger, e.g. current "41" and server "42"; a non-numeric build on either
                    // side skips the update.
                    if (int.TryParse(currentBuild, out int currentVersion) && int.TryParse(newBuild, out int newVersion) && currentVersion < newVersion)
                    {
                        // The downloaded file is named after the package, and the version name
                        // shown is taken from the download URL.
                        Container.Resolve<IUpgradeService>().Upgrade(info.url, AppInfo.PackageName + ".apk", newVersion, GetVersionName(info.url), info.memo, Convert.ToBoolean(info.is_force));
                    }
                }
            }
        }

        private async Task CheckNotifyPermissionAsync()
        {
            var notificationUtils = Container.Resolve<INotificationUtils>();
            if (!await notificationUtils.IsNotificationEnabledAsync())
            {
                // Opens the notification settings only when the snackbar call returns true; it is
                // given a 5000 value alongside its message and action text.
                if (await Dialog.SnackbarAsync("打开通知权限可以优化使用体验哦", "现在就去", 5000))
                {
                    await notificationUtils.OpenAsync();
                }
            }
        }

        /// <summary>
        /// 获取apk内部版本号
        /// </summary>
        private string GetVersionName(string url)
        {
            int exceptLastIndex;

            // The cut point is the last '-' if any exists, else the last '.', else the whole
            // string.
            if (url.Contains('-'))
            {
                exceptLastIndex = url.LastIndexOf('-');
            }
            else if (url.Contains('.'))
            {
                exceptLastIndex = url.LastIndexOf('.');
            }
            else
            {
                exceptLastIndex = url.Length;
            }

            string[] fileNames = url.Substring(0, exceptLastIndex).Split('_');

            foreach (var fileName in fileNames)
            {
                if (fileName.StartsWith("v"))
                {
                    return fileName.Substring(1);
                }
            }

            // With no part starting with 'v', the last '_' segment is returned; for "app_2.apk"
            // that is "app_2" cut to "app" and split, giving "app".
            return fileNames.LastOrDefault();
        }

        /// <summary>
        /// The app's pages and services. The server is the app's own setting: the original address
        /// that the business settings keep (the channel and server pages change it); it is set here,
        /// before the modules load.
        /// </summary>
        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Resolved while types are still being registered, so IConfigurationManager must
            // already be in the container when this runs.
            var configurationManager = Container.Resolve<IConfigurationManager>();
            var serverAddress = configurationManager.Get("OriginalURIHttps", RestAPIHelper.URI_HTTPS);
            RestAPIHelper.Initialize(configurationManager, serverAddress, serverAddress.Replace("https", "http"), true, DEFAULT_API_URL);

            containerRegistry.RegisterPopupNavigationService();
            containerRegistry.Register<IDialogService, DialogService>();
            containerRegistry.RegisterForNavigation<NavigationPage>();
            containerRegistry.RegisterForNavigation<MainPage>();
            // WebViewPage and QuestionInfoPage share the same WebViewModelBase view model type.
            containerRegistry.RegisterForNavigation<WebViewPage, WebViewModelBase>();
            containerRegistry.RegisterForNavigation<QuestionInfoPage, WebViewModelBase>();
            containerRegistry.RegisterForNavigation<SimpleQAPage, ViewModels.SimpleQAPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.PopupPage>();
            containerRegistry.RegisterForNavigation<AboutPage>();
            containerRegistry.RegisterForNavigation<CouponPage>();
            containerRegistry.RegisterForNavigation<FAQPage>();
            containerRegistry.RegisterForNavigation<ServiceListPage>();
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            // The user module is configured before it is added to the catalog; both next-page
            // routes name pages registered in RegisterTypes.
            UserModule.Init(new UserModuleConfiguration
            {
                UserAgreementUrl = "vue-xm-examine/UserAgreement.html",
                PrivacyAgreementUrl = "vue-xm-examine/privacyAgreement.html",
                LoginNextPageUrl = DefaultMainPageUri,
                RegisterNextPageUrl = nameof(SimpleQAPage),
                DebugMode = false,
                LoginPage = "LoginPage",
                ShowPrivacyPage = true,
                EnableCloseAccount = true,
            });
            moduleCatalog.AddModule<UserModule>(InitializationMode.WhenAvailable);

            // Only the EvveVo and EvveVoPro device types are given to the device module.
            DeviceModuleBase.Init(new DeviceType[] { DeviceType.EvveVo, DeviceType.EvveVoPro });
            moduleCatalog.AddModule<DeviceModule>(InitializationMode.WhenAvailable);

            // The sleep module is given its report path before it is added.
            SleepModule.Init("vue-xm-examine/hc-report");
            moduleCatalog.AddModule<SleepModule>(InitializationMode.WhenAvailable);
        }
    }
}
