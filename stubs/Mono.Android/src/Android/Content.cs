// Stand-in for Mono.Android's Android.Content: contexts, intents, receivers, service connections,
// content providers (as a base type only).
// A context's work (system services, activities, services, broadcasts, storage) is done by the
// host in Android.Hosting.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Hosting;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public const string AlarmService = "alarm";
        public const string AppOpsService = "appops";
        public const string AudioService = "audio";
        public const string DownloadService = "download";
        public const string KeyguardService = "keyguard";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string PrintService = "print";
        public const string WifiService = "wifi";
        public const string WindowService = "window";

        public virtual Context ApplicationContext => (Context)AndroidHost.Application ?? this;
        public virtual string PackageName => AndroidHost.PackageName;
        public virtual PackageManager PackageManager => AndroidHost.PackageManager;
        public virtual ApplicationInfo ApplicationInfo => AndroidHost.PackageManager.ApplicationInfo;
        public virtual Resources Resources => AndroidHost.Resources;

        public virtual Java.Lang.Object GetSystemService(string name) => AndroidHost.GetSystemService(name);

        public virtual void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent, -1);

        public virtual ComponentName StartService(Intent service) => AndroidHost.StartService(service);

        /// <summary>
        /// This goes through the same host call as StartService. Android also requires the started
        /// service to call StartForeground promptly.
        /// </summary>
        public virtual ComponentName StartForegroundService(Intent service) => AndroidHost.StartService(service);

        public virtual bool StopService(Intent name) => AndroidHost.StopService(name);

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => AndroidHost.BindService(service, conn, flags);

        public virtual void UnbindService(IServiceConnection conn) => AndroidHost.UnbindService(conn);

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => AndroidHost.RegisterReceiver(this, receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => AndroidHost.UnregisterReceiver(receiver);

        public virtual void SendBroadcast(Intent intent) => AndroidHost.SendBroadcast(intent);

        public virtual Permission CheckSelfPermission(string permission) => AndroidHost.CheckPermission(permission);

        public virtual Java.IO.File FilesDir => AndroidHost.Directory("data", PackageName, "files");

        public virtual Java.IO.File CacheDir => AndroidHost.Directory("data", PackageName, "cache");

        public virtual Java.IO.File GetExternalFilesDir(string type) =>
            string.IsNullOrEmpty(type)
                ? AndroidHost.Directory("storage", "emulated", "0", "Android", "data", PackageName, "files")
                : AndroidHost.Directory("storage", "emulated", "0", "Android", "data", PackageName, "files", type);

        /// <summary>
        /// Only the primary volume is returned here, whereas Android returns one directory for each
        /// shared storage volume.
        /// </summary>
        public virtual Java.IO.File[] GetExternalFilesDirs(string type) => new[] { GetExternalFilesDir(type) };
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        public ContextWrapper(Context @base) { BaseContext = @base; }
        public ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext { get; internal set; }
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        /// <summary>
        /// ClassName is the .NET full type name here, whereas Xamarin.Android uses the generated
        /// Java class name. A null context falls back to the app's package, where Android fails.
        /// </summary>
        public ComponentName(Context context, Type type) : this(context?.PackageName ?? AndroidHost.PackageName, type.FullName)
        {
            Type = type;
        }

        public string PackageName { get; }
        public string ClassName { get; }

        /// <summary>The app class it names, when it names one of the app's.</summary>
        internal Type Type { get; }

        public override string ToString() => $"ComponentInfo{{{PackageName}/{ClassName}}}";
    }

    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        BroughtToFront = 0x00400000,
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
        public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
        public const string ActionUserPresent = "android.intent.action.USER_PRESENT";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryOpenable = "android.intent.category.OPENABLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private readonly Android.OS.Bundle _extras = new Android.OS.Bundle();
        private readonly List<string> _categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }
        public Intent(Context packageContext, Java.Lang.Class cls) : this(packageContext, cls.Type) { }

        public string Action { get; set; }
        public ActivityFlags Flags { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string DataString => Data?.ToString();
        public string Type { get; set; }
        public ComponentName Component { get; set; }
        public ClipData ClipData { get; set; }
        public ICollection<string> Categories => _categories;
        public Android.OS.Bundle Extras => _extras;

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetComponent(ComponentName component) { Component = component; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { _categories.Add(category); return this; }

        public Intent PutExtra(string name, string value) { _extras.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { _extras.Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { _extras.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { _extras.Put(name, value); return this; }
        public Intent PutExtra(string name, Intent value) { _extras.Put(name, value); return this; }

        public string GetStringExtra(string name) => _extras.Get(name) as string;
        public int GetIntExtra(string name, int defaultValue) => _extras.Get(name) is int i ? i : defaultValue;
        public long GetLongExtra(string name, long defaultValue) => _extras.Get(name) is long l ? l : defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras.Get(name) is bool b ? b : defaultValue;
        internal Intent GetIntentExtra(string name) => _extras.Get(name) as Intent;

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>Same action, data, type, component and categories: extras don't count.</summary>
        public bool FilterEquals(Intent other) =>
            other != null && other.Action == Action && other.DataString == DataString && other.Type == Type
            && other.Component?.ClassName == Component?.ClassName && other._categories.SequenceEqual(_categories);

        public override string ToString() => $"Intent {{ act={Action} dat={DataString} cmp={Component?.ClassName} }}";
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> _actions = new List<string>();

        public IntentFilter() { }
        public IntentFilter(string action) { AddAction(action); }

        public void AddAction(string action) => _actions.Add(action);
        public bool HasAction(string action) => _actions.Contains(action);
    }

    public abstract class ContentProvider : Java.Lang.Object
    {
        protected ContentProvider(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, Android.OS.IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class ClipData : Java.Lang.Object
    {
        private readonly List<Item> _items = new List<Item>();

        public ClipData(Item item) { _items.Add(item); }

        public int ItemCount => _items.Count;
        public Item GetItemAt(int index) => _items[index];
        public void AddItem(Item item) => _items.Add(item);

        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri) { Uri = uri; }
            public Android.Net.Uri Uri { get; }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        internal ApplicationInfo() { }
        /// <summary>
        /// This UID is fixed here, whereas Android assigns one to each app at install.
        /// </summary>
        public int Uid => 10100;
        public string PackageName => AndroidHost.PackageName;
        public string LoadLabel(PackageManager pm) => AndroidHost.Label;
    }

    public class PackageInfo : Java.Lang.Object
    {
        internal PackageInfo() { }
        public string PackageName => AndroidHost.PackageName;
        public string VersionName => AndroidHost.VersionName;
        public long LongVersionCode => AndroidHost.VersionCode;
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0,
    }

    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";
        public const string FeatureWifi = "android.hardware.wifi";
        public const string FeatureLocation = "android.hardware.location";

        private static readonly string[] Features = { FeatureBluetoothLe, FeatureWifi, FeatureLocation };

        internal PackageManager() { }

        internal ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo();

        /// <summary>
        /// Only the three listed features are ever reported as present, whatever the device.
        /// Android answers from the device's real hardware list.
        /// </summary>
        public bool HasSystemFeature(string name) => Features.Contains(name);

        public Permission CheckPermission(string permName, string pkgName) => AndroidHost.CheckPermission(permName);

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != AndroidHost.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo();
        }

        /// <summary>The intent that starts the package's MainLauncher activity, as the home screen does; null if there is none.</summary>
        public Intent GetLaunchIntentForPackage(string packageName)
        {
            // Any other package name gives null here, whereas Android answers for any installed
            // package. The activity is found through the MainLauncher attribute in the app's
            // assembly rather than by resolving the manifest.
            var main = packageName != AndroidHost.PackageName ? null : AndroidHost.Application?.GetType().Assembly.GetTypes()
                .FirstOrDefault(t => typeof(Android.App.Activity).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(Android.App.ActivityAttribute), false).Cast<Android.App.ActivityAttribute>().Any(a => a.MainLauncher));
            return main == null ? null : new Intent(Intent.ActionMain) { Component = new ComponentName((Context)null, main) }.AddCategory(Intent.CategoryLauncher);
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}
