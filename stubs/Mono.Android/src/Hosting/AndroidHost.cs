// Not an Android API: the part of the Android system that this stand-in plays on this machine.
// It holds the installed package's identity and data folder, creates the application, runs
// activity and service lifecycles on the main looper, answers system screens and permission
// requests as the user would (UserAccepts), keeps what the user allowed with the install (the
// granted runtime permissions and the app's notification setting, in system/permissions.txt under
// the data folder), delivers broadcasts, and keeps the devices in the air: Bluetooth LE
// peripherals and Wi-Fi networks that stand-ins register.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Net.Wifi;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Hosting
{
    public static class AndroidHost
    {
        private static readonly object Lock = new object();
        private static readonly List<Activity> _activities = new List<Activity>();
        private static readonly List<(Context owner, BroadcastReceiver receiver, IntentFilter filter)> _receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        private static readonly Dictionary<Type, ServiceRecord> _services = new Dictionary<Type, ServiceRecord>();
        private static readonly Dictionary<string, Java.Lang.Object> _systemServices = new Dictionary<string, Java.Lang.Object>();
        private static readonly HashSet<string> _granted = new HashSet<string>();
        private static readonly List<BluetoothPeripheral> _peripherals = new List<BluetoothPeripheral>();
        private static readonly List<ScanResult> _wifiNetworks = new List<ScanResult>();

        private static readonly string[] RuntimePermissions =
        {
            Manifest.Permission.AccessBackgroundLocation, Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation,
            Manifest.Permission.BluetoothConnect, Manifest.Permission.BluetoothScan, Manifest.Permission.Camera,
            Manifest.Permission.PostNotifications, Manifest.Permission.ReadExternalStorage, Manifest.Permission.RecordAudio,
            Manifest.Permission.WriteExternalStorage,
        };

        /// <summary>The installed package (its manifest's package, label, versionName and versionCode).</summary>
        public static string PackageName { get; set; } = "com.example.app";
        public static string Label { get; set; } = "App";
        public static string VersionName { get; set; } = "1.0";
        public static long VersionCode { get; set; } = 1;

        private static string _dataDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "android-host");
        private static bool _notificationsEnabled = true;

        static AndroidHost() => LoadAllowed();

        /// <summary>
        /// Root of the phone's storage on this machine: data/&lt;package&gt;/, storage/emulated/0/ and
        /// what the user allowed; a new folder is a fresh install.
        /// </summary>
        public static string DataDirectory
        {
            get => _dataDirectory;
            set
            {
                _dataDirectory = value;
                LoadAllowed();
            }
        }

        /// <summary>How the user answers permission dialogs and system screens: allow (true) or refuse.</summary>
        public static bool UserAccepts { get; set; } = true;

        /// <summary>The app's notification setting, which Android before API 33 keeps in place of POST_NOTIFICATIONS.</summary>
        public static bool NotificationsEnabled
        {
            get => _notificationsEnabled;
            set
            {
                lock (Lock) _notificationsEnabled = value;
                SaveAllowed();
            }
        }

        /// <summary>The phone's location switch.</summary>
        public static bool LocationEnabled { get; set; } = true;

        internal static HashSet<string> IgnoringBatteryOptimizations { get; } = new HashSet<string>();
        internal static PackageManager PackageManager { get; } = new PackageManager();
        internal static Resources Resources { get; } = new Resources();

        public static Application Application { get; private set; }

        /// <summary>Raised when the app starts one of its activities; the launcher brings it up.</summary>
        public static event Action<Intent> ActivityRequested;

        /// <summary>The app's activities not yet destroyed, oldest first.</summary>
        public static IReadOnlyList<Activity> Activities
        {
            get { lock (Lock) return _activities.ToList(); }
        }

        /// <summary>Creates the [Application] class as Android does, through its (IntPtr, JniHandleOwnership) constructor.</summary>
        public static Application CreateApplication(Type applicationType)
        {
            var ctor = applicationType.GetConstructor(new[] { typeof(IntPtr), typeof(JniHandleOwnership) });
            var app = ctor != null
                ? (Application)ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                : (Application)Activator.CreateInstance(applicationType);
            Application = app;
            return app;
        }

        internal static void Adopt(Application application)
        {
            lock (Lock) Application ??= application;
        }

        /// <summary>
        /// Creates the activity the intent names and takes it to resumed; the one it covers is paused
        /// and stopped, and finished if it is NoHistory. Call on the main thread.
        /// </summary>
        public static Activity LaunchActivity(Intent intent)
        {
            var type = intent.Component?.Type;
            if (type == null || !typeof(Activity).IsAssignableFrom(type)) throw new ArgumentException("the intent names no activity class: " + intent);
            Activity previous;
            lock (Lock) previous = _activities.LastOrDefault(a => a.State == LifecycleState.Resumed);
            // A new instance is made on every launch; no launch mode or intent flag such as
            // singleTop or clear-top is read here, unlike Android.
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (Lock) _activities.Add(activity);
            Log.Info("ActivityManager", "START " + intent);
            previous?.PerformPause();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null)
            {
                previous.PerformStop();
                if (IsNoHistory(previous)) previous.Finish();
            }
            return activity;
        }

        private static bool IsNoHistory(Activity activity) =>
            activity.GetType().GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.NoHistory);

        internal static void StartActivity(Context caller, Intent intent, int requestCode)
        {
            var type = intent.Component?.Type;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
            {
                var launcher = ActivityRequested;
                if (launcher == null) Log.Warn("ActivityManager", "no launcher to start " + intent);
                else launcher(intent);
                return;
            }
            Post(() =>
            {
                var (result, data) = RunSystemScreen(intent);
                if (requestCode >= 0 && caller is Activity activity) activity.PerformActivityResult(requestCode, result, data);
            });
        }

        /// <summary>A system screen the app opened: what the user does there and what it answers.</summary>
        private static (Result, Intent) RunSystemScreen(Intent intent)
        {
            Log.Info("ActivityManager", "START " + intent);
            switch (intent.Action)
            {
                case BluetoothAdapter.ActionRequestEnable:
                    if (!UserAccepts) return (Result.Canceled, null);
                    BluetoothAdapter.DefaultAdapter.Enable();
                    return (Result.Ok, null);
                case Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations:
                    if (!UserAccepts) return (Result.Canceled, null);
                    lock (Lock) IgnoringBatteryOptimizations.Add(intent.Data?.SchemeSpecificPart);
                    return (Result.Ok, null);
                case Android.Provider.Settings.ActionAppNotificationSettings:
                    // The user switches the app's notifications on, which grants the permission on API 33 and later.
                    if (!UserAccepts) return (Result.Canceled, null);
                    lock (Lock) _granted.Add(Manifest.Permission.PostNotifications);
                    NotificationsEnabled = true;
                    return (Result.Canceled, null);
                case Android.Provider.Settings.ActionLocationSourceSettings:
                    if (UserAccepts) LocationEnabled = true;
                    return (Result.Canceled, null);
                default:
                    return (Result.Canceled, null);
            }
        }

        internal static void FinishActivity(Activity activity)
        {
            Post(() =>
            {
                if (activity.State == LifecycleState.Destroyed) return;
                if (activity.State == LifecycleState.Resumed) activity.PerformPause();
                if (activity.State != LifecycleState.Stopped) activity.PerformStop();
                activity.PerformDestroy();
                Activity top;
                lock (Lock)
                {
                    _activities.Remove(activity);
                    top = _activities.LastOrDefault(a => !a.IsFinishing);
                }
                if (top != null && top.State == LifecycleState.Stopped)
                {
                    top.PerformStart();
                    top.PerformResume();
                }
            });
        }

        internal static Permission CheckPermission(string permission)
        {
            // A permission outside RuntimePermissions counts as granted without any manifest
            // check, whereas Android denies a permission the app does not declare.
            lock (Lock) return !RuntimePermissions.Contains(permission) || _granted.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Post(() =>
            {
                // Every request asks again and UserAccepts decides; there is no automatic refusal
                // after repeated denials as Android has, and an already granted permission comes
                // back Granted without asking.
                var results = permissions.Select(p =>
                {
                    if (CheckPermission(p) == Permission.Granted) return Permission.Granted;
                    if (!UserAccepts) return Permission.Denied;
                    lock (Lock) _granted.Add(p);
                    SaveAllowed();
                    return Permission.Granted;
                }).ToArray();
                activity.OnRequestPermissionsResult(requestCode, permissions, results);
            });
        }

        private static string AllowedFile => Path.Combine(DataDirectory, "system", "permissions.txt");

        /// <summary>Reads what the user allowed on this install: a granted permission a line, and "notifications off" if so.</summary>
        private static void LoadAllowed()
        {
            var lines = File.Exists(AllowedFile) ? File.ReadAllLines(AllowedFile) : new string[0];
            lock (Lock)
            {
                _granted.Clear();
                _granted.UnionWith(lines.Where(line => line.StartsWith("android.permission.")));
                _notificationsEnabled = !lines.Contains("notifications off");
            }
        }

        private static void SaveAllowed()
        {
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(AllowedFile));
            lock (Lock) File.WriteAllLines(AllowedFile, _granted.Append(_notificationsEnabled ? "notifications on" : "notifications off"));
        }

        internal static Java.Lang.Object GetSystemService(string name)
        {
            lock (Lock)
            {
                if (_systemServices.TryGetValue(name, out var service)) return service;
                service = name switch
                {
                    Context.AlarmService => new AlarmManager(),
                    Context.AppOpsService => new AppOpsManager(),
                    Context.AudioService => new Android.Media.AudioManager(),
                    "bluetooth" => new BluetoothManager(),
                    Context.DownloadService => new DownloadManager(),
                    Context.KeyguardService => new KeyguardManager(),
                    Context.LocationService => new Android.Locations.LocationManager(),
                    Context.NotificationService => new NotificationManager(),
                    Context.PowerService => new PowerManager(),
                    Context.PrintService => new Android.Print.PrintManager(),
                    Context.WifiService => new WifiManager(),
                    Context.WindowService => new Android.Views.WindowManagerImpl(),
                    _ => null,
                };
                if (service != null) _systemServices[name] = service;
                return service;
            }
        }

        internal static Intent RegisterReceiver(Context owner, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (Lock) _receivers.Add((owner, receiver, filter));
            // Always null here, since this host keeps no sticky broadcasts, whereas Android
            // returns the current sticky intent that matches the filter.
            return null;
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (Lock)
                if (_receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
        }

        /// <summary>Each registered receiver whose filter has the action gets the intent on the main thread.</summary>
        internal static void SendBroadcast(Intent intent)
        {
            List<(Context owner, BroadcastReceiver receiver, IntentFilter filter)> targets;
            // Receivers match on the action alone in this stub; categories, data and receivers
            // declared in the manifest play no part, unlike Android's intent resolution.
            lock (Lock) targets = _receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
            foreach (var target in targets) Post(() => target.receiver.OnReceive(target.owner, intent));
        }

        private sealed class ServiceRecord
        {
            public Service Instance;
            public ComponentName Name;
            public bool Started;
            public int StartId;
            public bool BinderMade;
            public IBinder Binder;
            public Intent BindIntent;
            public readonly List<IServiceConnection> Connections = new List<IServiceConnection>();
        }

        private static ServiceRecord ServiceFor(Intent intent, bool create)
        {
            var type = intent.Component?.Type;
            if (type == null || !typeof(Service).IsAssignableFrom(type)) return null;
            ServiceRecord record;
            lock (Lock)
            {
                if (_services.TryGetValue(type, out record) || !create) return record;
                record = new ServiceRecord { Instance = (Service)Activator.CreateInstance(type), Name = intent.Component };
                _services[type] = record;
            }
            Log.Info("ActivityManager", "create service " + type.FullName);
            record.Instance.OnCreate();
            return record;
        }

        internal static ComponentName StartService(Intent intent)
        {
            if (intent.Component?.Type == null)
            {
                Log.Warn("ActivityManager", "unable to start service " + intent + ": not found");
                return null;
            }
            Post(() =>
            {
                var record = ServiceFor(intent, true);
                record.Started = true;
                record.Instance.OnStartCommand(intent, StartCommandFlags.None, ++record.StartId);
            });
            return intent.Component;
        }

        internal static bool StopService(Intent intent)
        {
            if (ServiceFor(intent, false) == null) return false;
            Post(() =>
            {
                var record = ServiceFor(intent, false);
                if (record == null) return;
                record.Started = false;
                if (record.Connections.Count == 0) DestroyService(record);
            });
            return true;
        }

        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            if (intent.Component?.Type == null) return false;
            Post(() =>
            {
                var record = ServiceFor(intent, (flags & Bind.AutoCreate) != 0);
                if (record == null) return;
                if (!record.BinderMade)
                {
                    record.Binder = record.Instance.OnBind(intent);
                    record.BinderMade = true;
                    record.BindIntent = intent;
                }
                record.Connections.Add(connection);
                // With a null binder the connection is kept but gets no callback in this stub;
                // Android instead reports the null binding to the connection on API 28 and later.
                if (record.Binder != null) connection.OnServiceConnected(record.Name, record.Binder);
            });
            return true;
        }

        internal static void UnbindService(IServiceConnection connection)
        {
            Post(() =>
            {
                ServiceRecord record;
                lock (Lock) record = _services.Values.FirstOrDefault(r => r.Connections.Contains(connection));
                if (record == null)
                {
                    Log.Warn("ActivityManager", "unbind of a connection that is not bound: " + connection);
                    return;
                }
                record.Connections.Remove(connection);
                if (record.Connections.Count > 0) return;
                // The value OnUnbind returns is not read: a later bind calls OnBind again, whereas
                // Android calls OnRebind when OnUnbind returned true.
                record.Instance.OnUnbind(record.BindIntent);
                record.BinderMade = false;
                if (!record.Started) DestroyService(record);
            });
        }

        private static void DestroyService(ServiceRecord record)
        {
            lock (Lock) _services.Remove(record.Instance.GetType());
            Log.Info("ActivityManager", "destroy service " + record.Instance.GetType().FullName);
            record.Instance.OnDestroy();
            record.Instance.StopForeground(true);
        }

        /// <summary>Puts a Bluetooth LE device in range: scans see it (while it advertises) and the app can connect.</summary>
        public static void AddBluetoothPeripheral(BluetoothPeripheral peripheral)
        {
            lock (Lock) _peripherals.Add(peripheral);
        }

        /// <summary>Takes a device out of range; a link to it drops as a timeout.</summary>
        public static void RemoveBluetoothPeripheral(BluetoothPeripheral peripheral)
        {
            lock (Lock) _peripherals.Remove(peripheral);
            peripheral.Drop(GattStatus.ConnectionTimeout);
        }

        internal static IReadOnlyList<BluetoothPeripheral> BluetoothPeripherals
        {
            get { lock (Lock) return _peripherals.ToList(); }
        }

        internal static BluetoothPeripheral FindPeripheral(string address)
        {
            lock (Lock) return _peripherals.FirstOrDefault(p => string.Equals(p.Address, address, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Puts a Wi-Fi network in the air for scans to find.</summary>
        public static void AddWifiNetwork(string ssid, string bssid, int frequencyMHz, int levelDbm)
        {
            lock (Lock) _wifiNetworks.Add(new ScanResult { Ssid = ssid, Bssid = bssid, Frequency = frequencyMHz, Level = levelDbm });
        }

        public static void RemoveWifiNetwork(string bssid)
        {
            lock (Lock) _wifiNetworks.RemoveAll(n => n.Bssid == bssid);
        }

        internal static List<ScanResult> WifiNetworks
        {
            get { lock (Lock) return _wifiNetworks.Select(n => new ScanResult { Ssid = n.Ssid, Bssid = n.Bssid, Frequency = n.Frequency, Level = n.Level }).ToList(); }
        }

        /// <summary>A folder under DataDirectory, made if missing.</summary>
        internal static Java.IO.File Directory(params string[] parts)
        {
            var path = Path.Combine(new[] { DataDirectory }.Concat(parts).ToArray());
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        internal static void Post(Action action) => new Handler(Looper.MainLooper).Post(action);
    }
}
