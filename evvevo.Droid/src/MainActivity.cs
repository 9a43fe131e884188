/*
 * Android entry path of the Xamarin.Forms app. The launcher splash screen waits one second and
 * then opens MainActivity. MainActivity sets up crash reporting, initializes the UI plugins and
 * loads App with AndroidInitializer, which registers the Android service implementations with
 * Prism. Exceptions from the app domain, from unobserved tasks and from ExceptionEvent on the
 * event bus are each reduced to their innermost inner exception and posted to Bugly's CrashReport.
 * Permission and activity results are passed on to the singleton services. The two foreground
 * service subclasses only supply the app icon to their base classes.
 */
using System;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Com.Tencent.Bugly.Crashreport;
using evvevo;
using FFImageLoading.Forms.Platform;
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using SelreLix.Core.Utils;
using SelreLix.Droid.Device;
using SelreLix.Droid.Services;
using SelreLix.Droid.Utils;
using Prism;
using Prism.Ioc;
using Prism.Plugin.Popups;
using Rg.Plugins.Popup;
using XF.Material.Droid;
namespace evvevo.Droid
{
    [Activity(Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize, ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop,Exported = true)]
    [IntentFilter(new[] { Intent.ActionView }, DataScheme = "sleep", Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataHost = "pelmedex.com", DataPathPrefix = "/openwith")]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        // Static, so it outlives re-creation of the activity within the same process; OnCreate
        // drops any earlier subscription before adding its own, which leaves one ExceptionEvent
        // handler on the bus.
        private static SubscriptionToken _exceptionSubscriptionToken;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The tab bar and toolbar layouts are assigned before base.OnCreate and before any
            // Forms setup runs.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            base.OnCreate(savedInstanceState);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            if (_exceptionSubscriptionToken != null)
            {
                EventBus.Instance.Unsubscribe(_exceptionSubscriptionToken);
                _exceptionSubscriptionToken = null;
            }
            // Catches exceptions that shared code publishes through the event bus rather than
            // throws, and reports them the same way as the two unhandled-exception hooks.
            _exceptionSubscriptionToken = EventBus.Instance.Subscribe<ExceptionEvent>((e) =>{
                var exception = GetRootException(e.Exception);
                if(exception!=null)
                {
                    CrashReport.PostCatchedException(Java.Lang.Throwable.FromException(exception));
                }
            });
            Popup.Init(this);
            // Forms must be initialized before LoadApplication constructs App; the renderer and
            // plugin inits that follow it also run before App exists.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            CachedImageRenderer.Init(true);
            Material.Init(this, savedInstanceState);
            ZXing.Net.Mobile.Forms.Android.Platform.Init();
            // Fixes the UI culture of this thread to zh-CN, whatever the device locale is.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            // Prism calls AndroidInitializer.RegisterTypes while App starts up, so the platform
            // services are registered before any page resolves them.
            LoadApplication(new App(new AndroidInitializer()));
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            var exception = GetRootException(e.Exception);
            if (exception != null)
            {
                CrashReport.PostCatchedException(Java.Lang.Throwable.FromException(exception));
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = GetRootException(e.ExceptionObject as Exception);
            if (exception != null)
            {
                CrashReport.PostCatchedException(Java.Lang.Throwable.FromException(exception));
            }
        }
        // Follows InnerException down to the last exception in the chain: if A wraps B and B wraps
        // C, it returns C. Null input returns null. For an AggregateException only the first inner
        // exception is followed, because that is what InnerException returns.
        private Exception GetRootException(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }
            for (var e = exception; ; e = e.InnerException)
            {
                if (e.InnerException is null)
                {
                    return e;
                }
            }
        }

        // XF.Material gets the back press first, with base.OnBackPressed passed in as the
        // fallback.
        public override void OnBackPressed() => Material.HandleBackButton(base.OnBackPressed);
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // BluetoothService.Instance is dereferenced without a null check; it is created
            // eagerly in RegisterTypes, so it exists by this point. Every handler receives the
            // same result.
            BluetoothService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            SelreLix.Droid.Services.WifiService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            BluetoothService.Instance.OnActivityResult(requestCode, resultCode, data);
            // The music and keep-alive instances are only created when the container first
            // resolves them, so they may still be null here; hence the null-conditional calls.
            MusicService.Instance?.OnActivityResult(requestCode, resultCode, data);
            KeepLiveService.Instance?.OnActivityResult(requestCode, resultCode, data);
            base.OnActivityResult(requestCode, resultCode, data);
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Stops the keep-alive foreground service when this activity is destroyed, if it was
            // ever created.
            KeepLiveService.Instance?.Stop();
        }
    }
    public class AndroidInitializer : IPlatformInitializer
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance<WeChat.Core.IWeChatHelper>(WeChat.Android.WeChatHelper.GetInstance());
            // Must run before the next two lines, which read BluetoothService.Instance.
            BluetoothService.CreateInstance(Resource.Mipmap.icon);
            // The same Bluetooth object goes into both the Forms DependencyService and the Prism
            // container, so both lookup paths share one instance.
            Xamarin.Forms.DependencyService.RegisterSingleton<IBluetoothService>(BluetoothService.Instance);
            containerRegistry.RegisterSingleton<IBluetoothService>(() => { return BluetoothService.Instance; });
            // These factories run on first resolve, each passing the foreground service type that
            // its singleton will start.
            containerRegistry.RegisterSingleton<IMusicService>(() => { return MusicService.CreateInstance(typeof(MusicForegroundService)); });
            containerRegistry.RegisterSingleton<IKeepLiveService>(() => { return KeepLiveService.CreateInstance(typeof(KeepLiveForegroundService)); });
            containerRegistry.RegisterInstance<IUpgradeService>(new SelreLix.Droid.Services.UpgradeService(Resource.Id.upgrade_layout_root, Android.Graphics.Color.ParseColor("#23206F"), Resource.Mipmap.icon));
            // Plain Register gives a new NotificationUtils on every resolve, unlike the singleton
            // registrations around it.
            containerRegistry.Register<INotificationUtils, NotificationUtils>();
            containerRegistry.RegisterSingleton<IScreenService, ScreenService>();
            containerRegistry.RegisterInstance<IWifiService>(SelreLix.Droid.Services.WifiService.Instance);
            containerRegistry.Register<BRARENEX.Plugin.Audio.Interface.IAudioManager, BRARENEX.Plugin.Audio.Droid.AudioManager>();
            containerRegistry.RegisterInstance<IFileService>(new SelreLix.Droid.Services.FileService());
            // Settings are kept in Settings.json under the Essentials app data directory.
            containerRegistry.RegisterInstance<SelreLix.Core.Configuration.IConfigurationManager>(new SelreLix.Core.Configuration.FileConfigurationManager(System.IO.Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Settings.json")));
            containerRegistry.Register<SelreLix.Core.Navigation.IAppNavigationService, SelreLix.Core.Prism.Navigation.AppNavigationService>();
        }
    }

    /// <summary>
    /// NoHistory keeps the splash screen out of the back stack once it finishes.
    /// </summary>
    [Activity(Theme = "@style/MainTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]

    public class SplashActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SplashActivity);
            Task.Run(async () =>
            {
                await Task.Delay(1000);
                // When the launcher brings an already running task to the front, this flag is set.
                // In that case no second MainActivity is started, and finishing the splash reveals
                // the existing one.
                if ((this.Intent.Flags & ActivityFlags.BroughtToFront) == 0)
                {
                    StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
                }
                this.Finish();
            });
        }
    }

    /// <summary>
    /// Exported with an intent filter on its own action name, so the service can also be bound or
    /// started by that action.
    /// </summary>
    [Service(Name = "com.hc.sleepintervention.MusicForegroundService", Enabled = true, Exported = true), IntentFilter(new string[] { "com.hc.sleepintervention.MusicForegroundService" }, Priority = 1000)]
    public class MusicForegroundService : MusicForegroundServiceBase
    {
        public override int Icon => Resource.Mipmap.icon;
    }

    [Service(Name = "com.hc.sleepintervention.KeepLiveForegroundService", Enabled = true, Exported = true), IntentFilter(new string[] { "com.hc.sleepintervention.KeepLiveForegroundService" }, Priority = 1000)]
    public class KeepLiveForegroundService : KeepLiveForegroundServiceBase
    {
        public override int Icon => Resource.Mipmap.icon;
    }
}
