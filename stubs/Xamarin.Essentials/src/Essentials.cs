// Stand-in for Xamarin.Essentials (its Android layer): platform hooks, app and device facts,
// version tracking, preferences in a file, app folders, the main thread, the browser and the
// display, all read from or done through the Android host stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        private static readonly LifecycleListener Listener = new LifecycleListener();
        private static Application _application;

        /// <summary>Follows the application's activities so CurrentActivity is the one created or resumed last.</summary>
        public static void Init(Application application)
        {
            if (_application == application) return;
            _application?.UnregisterActivityLifecycleCallbacks(Listener);
            _application = application;
            application.RegisterActivityLifecycleCallbacks(Listener);
        }

        public static Activity CurrentActivity => Listener.Activity;

        public static Context AppContext => (Context)_application ?? Application.Context;

        /// <summary>
        /// Completes Essentials' own permission requests. The program asks for permissions through
        /// Android directly and never through Essentials, so none is ever pending here.
        /// </summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        private sealed class LifecycleListener : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            private WeakReference<Activity> _current;

            public Activity Activity => _current != null && _current.TryGetTarget(out var a) ? a : null;

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => _current = new WeakReference<Activity>(activity);
            public void OnActivityResumed(Activity activity) => _current = new WeakReference<Activity>(activity);
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityPaused(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }

            public void OnActivityDestroyed(Activity activity)
            {
                if (Activity == activity) _current = null;
            }
        }
    }

    public static class AppInfo
    {
        public static string PackageName => Platform.AppContext.PackageName;

        public static string Name => Platform.AppContext.ApplicationInfo.LoadLabel(Platform.AppContext.PackageManager);

        public static string VersionString => PackageInfo.VersionName;

        public static string BuildString => PackageInfo.LongVersionCode.ToString();

        private static PackageInfo PackageInfo => Platform.AppContext.PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.None);
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _platform;

        private DevicePlatform(string devicePlatform) { _platform = devicePlatform; }

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));
        public static DevicePlatform iOS { get; } = new DevicePlatform(nameof(iOS));

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);
        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
        public bool Equals(DevicePlatform other) => _platform == other._platform;
        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);
        public override int GetHashCode() => _platform?.GetHashCode() ?? 0;
        public override string ToString() => _platform ?? string.Empty;
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;
        public static string Manufacturer => Build.Manufacturer;
        public static string Model => Build.Model;
        /// <summary>
        /// Always the model here; Xamarin.Essentials first reads the device name set in the phone's
        /// settings and falls back to the model only where that is missing.
        /// </summary>
        public static string Name => Build.Model;
        public static string VersionString => Build.VERSION.Release;

        public static Version Version
        {
            get
            {
                var text = VersionString;
                if (!text.Contains('.')) text += ".0";
                return Version.TryParse(text, out var v) ? v : new Version(0, 0);
            }
        }
    }

    /// <summary>Key/value pairs kept per shared name in an XML file under the app's data folder, as Android's shared preferences are.</summary>
    public static class Preferences
    {
        private static readonly object Lock = new object();

        public static string Get(string key, string defaultValue, string sharedName)
        {
            lock (Lock)
            {
                var element = Load(sharedName).Root.Elements("string").FirstOrDefault(e => (string)e.Attribute("name") == key);
                return element?.Value ?? defaultValue;
            }
        }

        public static void Set(string key, string value, string sharedName)
        {
            lock (Lock)
            {
                var document = Load(sharedName);
                document.Root.Elements("string").Where(e => (string)e.Attribute("name") == key).Remove();
                if (value != null) document.Root.Add(new XElement("string", new XAttribute("name", key), value));
                // The XML file is rewritten at once, under the lock; Xamarin.Essentials goes
                // through Android's SharedPreferences editor instead, whose Apply writes to disk
                // in the background.
                document.Save(PathOf(sharedName));
            }
        }

        private static XDocument Load(string sharedName)
        {
            var path = PathOf(sharedName);
            return File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("map"));
        }

        private static string PathOf(string sharedName)
        {
            var folder = Path.Combine(Path.GetDirectoryName(Platform.AppContext.FilesDir.AbsolutePath), "shared_prefs");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, (sharedName ?? Platform.AppContext.PackageName + ".xamarinessentials") + ".xml");
        }
    }

    /// <summary>Remembers every version and build the app has run as; Track adds the current ones.</summary>
    public static class VersionTracking
    {
        private const string VersionsKey = "VersionTracking.Versions";
        private const string BuildsKey = "VersionTracking.Builds";

        private static string SharedName => AppInfo.PackageName + ".xamarinessentials.versiontracking";

        public static string CurrentVersion => AppInfo.VersionString;

        public static string CurrentBuild => AppInfo.BuildString;

        public static void Track()
        {
            Add(VersionsKey, CurrentVersion);
            Add(BuildsKey, CurrentBuild);
        }

        private static void Add(string key, string value)
        {
            var history = (Preferences.Get(key, null, SharedName) ?? string.Empty).Split('|', StringSplitOptions.RemoveEmptyEntries).ToList();
            if (history.Contains(value)) return;
            history.Add(value);
            Preferences.Set(key, string.Join("|", history), SharedName);
        }
    }

    public static class FileSystem
    {
        public static string AppDataDirectory => Platform.AppContext.FilesDir.AbsolutePath;

        public static string CacheDirectory => Platform.AppContext.CacheDir.AbsolutePath;
    }

    public static class MainThread
    {
        public static bool IsMainThread => Looper.MainLooper.IsCurrentThread;

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread) action();
            else new Handler(Looper.MainLooper).Post(action);
        }
    }

    public static class Browser
    {
        /// <summary>Hands the address to the system's browser (an ACTION_VIEW intent).</summary>
        public static Task OpenAsync(string uri)
        {
            // A plain view intent every time; Xamarin.Essentials' OpenAsync(string) uses the
            // system-preferred launch mode, which opens a Chrome Custom Tab where one is
            // available.
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
            intent.AddFlags(ActivityFlags.NewTask);
            Platform.AppContext.StartActivity(intent);
            return Task.CompletedTask;
        }
    }

    public enum DisplayOrientation
    {
        Unknown,
        Portrait,
        Landscape,
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation)
        {
            Width = width;
            Height = height;
            Density = density;
            Orientation = orientation;
        }

        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public DisplayOrientation Orientation { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var metrics = new Android.Util.DisplayMetrics();
                var resources = Platform.AppContext.Resources;
                var window = (Android.Views.IWindowManager)Platform.AppContext.GetSystemService(Context.WindowService);
                window.DefaultDisplay.GetRealMetrics(metrics);
                var orientation = resources.Configuration.Orientation switch
                {
                    Android.Content.Res.Orientation.Landscape => DisplayOrientation.Landscape,
                    Android.Content.Res.Orientation.Portrait => DisplayOrientation.Portrait,
                    _ => DisplayOrientation.Unknown,
                };
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels, metrics.Density, orientation);
            }
        }
    }
}
