// Stands in for the Android OS starting an app: it installs the package (identity from the
// AndroidManifest.xml beside the app, else from the assembly), creates the [Application] class and
// calls OnCreate, starts the MainLauncher activity, follows each StartActivity to the next
// activity, and runs the main loop until Ctrl+C. Each --device puts a device stand-in in reach of
// the phone's Bluetooth, streaming its data file over and over (mattress or band; wifibox takes no
// file).
//
//   AndroidLauncher <app.dll> [--data <folder>] [--device mattress:<file.csv>|band:<file.csv>|wifibox]...
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Loader;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Hosting;
using Android.OS;

namespace AndroidLauncher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: AndroidLauncher <app.dll> [--data <folder>] [--device mattress:<file.csv>|band:<file.csv>|wifibox]...");
                return 2;
            }
            var appPath = Path.GetFullPath(args[0]);
            var dataIndex = Array.IndexOf(args, "--data");
            if (dataIndex > 0 && dataIndex + 1 < args.Length) AndroidHost.DataDirectory = Path.GetFullPath(args[dataIndex + 1]);
            for (int i = 1; i + 1 < args.Length; i++)
            {
                if (args[i] == "--device") AddDevice(args[++i]);
            }

            var resolver = new AssemblyDependencyResolver(appPath);
            AssemblyLoadContext.Default.Resolving += (context, name) =>
            {
                var path = resolver.ResolveAssemblyToPath(name) ?? Path.Combine(Path.GetDirectoryName(appPath), name.Name + ".dll");
                return File.Exists(path) ? context.LoadFromAssemblyPath(path) : null;
            };
            // Native libraries (such as SQLite's) as the app's dependency file places them.
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (assembly, name) =>
            {
                var path = resolver.ResolveUnmanagedDllToPath(name);
                return path == null ? IntPtr.Zero : NativeLibrary.Load(path);
            };
            var app = AssemblyLoadContext.Default.LoadFromAssemblyPath(appPath);
            var types = app.GetTypes();
            var applicationType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
            var mainType = types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (mainType == null)
            {
                Console.Error.WriteLine("no [Activity(MainLauncher = true)] in " + appPath);
                return 1;
            }
            Install(app, applicationType);

            Looper.PrepareMainLooper();
            var main = new Handler(Looper.MainLooper);
            AndroidHost.ActivityRequested += intent => main.Post(() => AndroidHost.LaunchActivity(intent));
            main.Post(() =>
            {
                var application = AndroidHost.CreateApplication(applicationType);
                application.OnCreate();
                AndroidHost.LaunchActivity(new Intent(application, mainType).SetAction(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
            });
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                Looper.MainLooper.Quit();
            };
            Looper.Loop();
            return 0;
        }

        /// <summary>A device stand-in of the kind named, streaming its file in a loop once the app listens.</summary>
        private static void AddDevice(string option)
        {
            var split = option.IndexOf(':');
            var kind = split < 0 ? option : option.Substring(0, split);
            var file = split < 0 ? null : Path.GetFullPath(option.Substring(split + 1));
            DeviceStandIn.BleDevice device = kind switch
            {
                "mattress" => new DeviceStandIn.MattressDevice(file) { Loop = true },
                "band" => new DeviceStandIn.BandDevice(file) { Loop = true },
                "wifibox" => new DeviceStandIn.WifiBoxDevice(),
                _ => throw new ArgumentException("unknown device kind: " + kind),
            };
            device.Register();
            (device as DeviceStandIn.StreamingDevice)?.StartStreaming();
            Console.WriteLine($"[device] {kind} {device.Name} {device.Address}" + (file == null ? "" : " " + file));
        }

        /// <summary>The package's name, label and version, as its manifest gives them.</summary>
        private static void Install(Assembly app, Type applicationType)
        {
            var name = app.GetName();
            AndroidHost.PackageName = name.Name.ToLowerInvariant();
            AndroidHost.Label = applicationType.GetCustomAttribute<ApplicationAttribute>()?.Label ?? name.Name;
            AndroidHost.VersionName = name.Version?.ToString(3) ?? "1.0";
            AndroidHost.VersionCode = name.Version?.Build > 0 ? name.Version.Build : 1;

            var manifestPath = Path.Combine(Path.GetDirectoryName(app.Location), "AndroidManifest.xml");
            if (!File.Exists(manifestPath)) return;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var manifest = XDocument.Load(manifestPath).Root;
            AndroidHost.PackageName = (string)manifest.Attribute("package") ?? AndroidHost.PackageName;
            AndroidHost.VersionName = (string)manifest.Attribute(android + "versionName") ?? AndroidHost.VersionName;
            if (long.TryParse((string)manifest.Attribute(android + "versionCode"), out var code)) AndroidHost.VersionCode = code;
            var label = (string)manifest.Element("application")?.Attribute(android + "label");
            if (!string.IsNullOrEmpty(label) && !label.StartsWith("@")) AndroidHost.Label = label;
        }
    }
}
