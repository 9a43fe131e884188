/*
 * Wraps the Android Bluetooth adapter for the shared service layer. It switches the adapter on and
 * off, gathers the Bluetooth and location permissions needed, and watches for the adapter being
 * switched off. Each dialog-driven step (enable request, permission prompt, location settings
 * screen) resets one shared WaitActionCompletedToken, launches the system UI and awaits the token.
 * Only OnActivityResult and OnRequestPermissionsResult complete the token, so the hosting activity
 * has to forward those callbacks here, and only one such request can be awaited at a time.
 * CreateInstance must run before Instance is read.
 */
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using SelreLix.Core;
using SelreLix.Core.Events;
using SelreLix.Core.Services;
using SelreLix.Droid.Constans;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Application = Android.App.Application;
using Permission = Android.Content.PM.Permission;

namespace SelreLix.Droid.Services
{
    public class BluetoothService : IBluetoothService
    {
        private static BluetoothService _instance;
        /// <summary>
        /// Shared by OpenAsync and RequestPermissions. Reset is called before each dialog is
        /// launched, and the two result callbacks fill in IsSucceed and IsCompleted.
        /// </summary>
        private readonly WaitActionCompletedToken _token;
        private BluetoothStateReceiver _bluetoothStateReceiver;
        private int _smallIcon;

        /// <summary>
        /// Throws instead of creating lazily, because construction goes through CreateInstance,
        /// which needs the icon.
        /// </summary>
        public static BluetoothService Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new System.NullReferenceException("please call CreateInstance method first.");
                }
                return _instance;
            }
        }

        /// <summary>
        /// Repeat calls keep the same instance but overwrite the icon. The icon only reaches a
        /// state receiver that WatchBluetoothAlive creates afterwards.
        /// </summary>
        public static BluetoothService CreateInstance(int smallIcon)
        {
            if (_instance == null)
            {
                _instance = new BluetoothService();
            }
            _instance._smallIcon = smallIcon;
            return _instance;
        }

        private BluetoothService()
        {
            _token = new WaitActionCompletedToken();
        }

        /// <summary>
        /// Reports whether the device declares the Bluetooth LE hardware feature. Whether the
        /// adapter is switched on is IsOpen's job. Needs a current activity.
        /// </summary>
        public bool IsEnabled
        {
            get => global::Xamarin.Essentials.Platform.CurrentActivity.PackageManager.HasSystemFeature(PackageManager.FeatureBluetoothLe);
        }

        public bool IsOpen
        {
            get
            {
                BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
                return adapter != null && adapter.IsEnabled;
            }
        }

        public bool Close()
        {
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            // A missing adapter or one that is already off counts as success.
            if (adapter == null || !adapter.IsEnabled) return true;
            return adapter.Disable();
        }

        public async Task<bool> OpenAsync()
        {
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            if (adapter == null) return false;
            if (adapter.IsEnabled) return true;
            // Enable() first tries to switch on without asking. A true result means switching on
            // has started, not finished. Only when it returns false is the system enable dialog
            // shown.
            if (adapter.Enable()) return true;

            _token.Reset();
            Activity activity = global::Xamarin.Essentials.Platform.CurrentActivity;
            activity.StartActivityForResult(new Intent(BluetoothAdapter.ActionRequestEnable), (int)RequestActivityCode.REQUEST_ENABLE_BT);
            await _token.Wait();
            // Filled in by OnActivityResult: Result.Ok means the user agreed to turn Bluetooth on.
            return _token.IsSucceed;
        }

        /// <summary>
        /// Request codes other than the two listed are ignored, so their waits are never completed
        /// here.
        /// </summary>
        public void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            RequestActivityCode activityResult = (RequestActivityCode)requestCode;

            switch (activityResult)
            {
                case RequestActivityCode.REQUEST_ENABLE_BT:
                case RequestActivityCode.REQUEST_ENABLE_GPS:
                    _token.IsSucceed = resultCode == Android.App.Result.Ok;
                    _token.IsCompleted = true;
                    break;
            }
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            var requestPermissionResult = (RequestPermissionCode)requestCode;

            switch (requestPermissionResult)
            {
                case RequestPermissionCode.REQUEST_BLUETOOTH_PERMISSION:
                case RequestPermissionCode.REQUEST_CODE_PERMISSION_LOCATION:
                case RequestPermissionCode.REQUEST_CODE_PERMISSION_BACKGROUND_LOCATION:
                    // An empty grant array, as when the request is interrupted, leaves IsSucceed
                    // as Reset left it but still ends the wait. Otherwise every listed permission
                    // must be granted.
                    if (grantResults.Length != 0) _token.IsSucceed = grantResults.All(r => r == Permission.Granted);
                    _token.IsCompleted = true;
                    break;
            }
        }

        /// <summary>
        /// Runs the checks in order and returns false at the first one that fails. The order is:
        /// BLE support and adapter on, then Bluetooth and BluetoothAdmin, then location permissions
        /// chosen by manufacturer and API level, then the location service itself. Returns true
        /// only when every step passes.
        /// </summary>
        public async Task<bool> RequestPermissions()
        {
            if (!IsEnabled) return false;
            if (!IsOpen) return false;
            var permissions = new System.Collections.Generic.List<string>();
            Activity activity = global::Xamarin.Essentials.Platform.CurrentActivity;
            // Only permissions not yet granted are requested, so no dialog appears when both are
            // already held.
            if (activity.PackageManager.CheckPermission(Manifest.Permission.Bluetooth, activity.PackageName) != Permission.Granted) permissions.Add(Manifest.Permission.Bluetooth);
            if (activity.PackageManager.CheckPermission(Manifest.Permission.BluetoothAdmin, activity.PackageName) != Permission.Granted) permissions.Add(Manifest.Permission.BluetoothAdmin);
            if (permissions.Count > 0)
            {
                _token.Reset();
                activity.RequestPermissions(permissions.ToArray(), (int)RequestPermissionCode.REQUEST_BLUETOOTH_PERMISSION);
                await _token.Wait();
                if (!_token.IsSucceed) return false;
            }
            Log.Info("BluetoothService", "Device: " + DeviceInfo.Manufacturer);
            // A manufacturer string containing "huawei" in any case takes the
            // ContextCompat/ActivityCompat path below. Every other device uses the else branch.
            if(!string.IsNullOrEmpty(DeviceInfo.Manufacturer) && DeviceInfo.Manufacturer.ToLower().Contains("huawei"))
            {
                // Up to API 28, fine and coarse location are enough. If either one is missing,
                // both are requested together.
                if (Build.VERSION.SdkInt <= BuildVersionCodes.P)
                {
                    Log.Info("BluetoothService", "sdk < 28 Q");
                    if (ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessFineLocation) != Permission.Granted
                    || ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
                    {
                        _token.Reset();
                        var permissionList = new string[]
                        {
                            Manifest.Permission.AccessFineLocation,
                            Manifest.Permission.AccessCoarseLocation,
                        };
                        AndroidX.Core.App.ActivityCompat.RequestPermissions(activity, permissionList,
                            (int)RequestPermissionCode.REQUEST_CODE_PERMISSION_LOCATION);

                        await _token.Wait();
                        if (!_token.IsSucceed) return false;
                    }
                }
                else
                {
                    // From API 29 on, background location is needed too. If any of the three is
                    // missing, all three are requested in one prompt, after the 'always allow'
                    // hint toast.
                    if ((ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessFineLocation) != Permission.Granted
                  || ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessCoarseLocation) != Permission.Granted)
                  || ContextCompat.CheckSelfPermission(activity, Manifest.Permission.AccessBackgroundLocation) != Permission.Granted)
                    {
                        Toast.MakeText(global::Xamarin.Essentials.Platform.AppContext, "App在后台连接蓝牙设备时需要位置权限，请选择'始终允许'", ToastLength.Long).Show();
                        _token.Reset();
                        var permissionList = new string[]
                        {
                            Manifest.Permission.AccessFineLocation,
                            Manifest.Permission.AccessCoarseLocation,
                            Manifest.Permission.AccessBackgroundLocation,
                        };
                        AndroidX.Core.App.ActivityCompat.RequestPermissions(activity, permissionList,
                         (int)RequestPermissionCode.REQUEST_CODE_PERMISSION_BACKGROUND_LOCATION);

                        await _token.Wait();
                        if (!_token.IsSucceed) return false;
                    }
                }
            }
            else
            {
                // Runtime permissions exist from API 23. Only fine location is checked at this
                // point.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M && activity.CheckSelfPermission(Manifest.Permission.AccessFineLocation) != Permission.Granted)
                {
                    // On API 29 background location is asked for in the same request as fine
                    // location, so the 'always allow' hint is shown before that dialog.
                    if (Build.VERSION.SdkInt == BuildVersionCodes.Q) Toast.MakeText(global::Xamarin.Essentials.Platform.AppContext, "App在后台连接蓝牙设备时需要位置权限，请选择'始终允许'", ToastLength.Long).Show();
                    _token.Reset();
                    activity.RequestPermissions(Build.VERSION.SdkInt == BuildVersionCodes.Q
                        ? new string[] { Manifest.Permission.AccessFineLocation, Manifest.Permission.AccessBackgroundLocation }
                        : new string[] { Manifest.Permission.AccessFineLocation }, (int)RequestPermissionCode.REQUEST_CODE_PERMISSION_LOCATION);
                    await _token.Wait();
                    if (!_token.IsSucceed) return false;
                }

                // From API 30 on, background location is requested on its own, after fine location
                // is held. That is why this block comes after the one above.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.R && activity.CheckSelfPermission(Manifest.Permission.AccessBackgroundLocation) != Permission.Granted)
                {
                    Toast.MakeText(global::Xamarin.Essentials.Platform.AppContext, "App在后台连接蓝牙设备时需要位置权限，请选择'始终允许'", ToastLength.Long).Show();
                    _token.Reset();
                    activity.RequestPermissions(new string[] { Manifest.Permission.AccessBackgroundLocation }, (int)RequestPermissionCode.REQUEST_CODE_PERMISSION_BACKGROUND_LOCATION);
                    await _token.Wait();
                    if (!_token.IsSucceed) return false;
                }
            }
            // The location service counts as on when either the GPS or the network provider is
            // enabled. Otherwise the location source settings screen is opened.
            if (!IsGpsEnabled())
            {
                _token.Reset();
                activity.StartActivityForResult(new Intent(Android.Provider.Settings.ActionLocationSourceSettings), (int)RequestActivityCode.REQUEST_ENABLE_GPS);
                await _token.Wait();
                // Success here comes from checking the providers again once the screen returns,
                // not from the token's IsSucceed.
                if (!IsGpsEnabled()) return false;
            }
            return true;
        }

        /// <summary>
        /// GPS是否开启
        /// </summary>
        /// <returns>true表示开启</returns>
        private bool IsGpsEnabled()
        {
            LocationManager locationManager = ((LocationManager)global::Xamarin.Essentials.Platform.CurrentActivity.GetSystemService(Context.LocationService));
            bool gps = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
            bool network = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);
            // Non-short-circuit OR: both providers are queried, and either one being on is enough.
            return gps | network;
        }
        
        /// <summary>
        /// Registers at most one adapter state receiver, on the activity that is current at this
        /// moment. Further calls do nothing until StopWatchBluetoothAlive clears it.
        /// </summary>
        public void WatchBluetoothAlive()
        {
            if (_bluetoothStateReceiver == null)
            {
                Activity activity = global::Xamarin.Essentials.Platform.CurrentActivity;
                _bluetoothStateReceiver = new BluetoothStateReceiver(activity,_smallIcon);
                IntentFilter filter = new IntentFilter("android.bluetooth.adapter.action.STATE_CHANGED");
                activity.RegisterReceiver(_bluetoothStateReceiver, filter);
            }
        }

        public void StopWatchBluetoothAlive()
        {
            if (_bluetoothStateReceiver != null)
            {
                // Unregisters through the activity that is current now, while registration used
                // the one that was current when WatchBluetoothAlive ran.
                global::Xamarin.Essentials.Platform.CurrentActivity.UnregisterReceiver(_bluetoothStateReceiver);
                _bluetoothStateReceiver = null;
            }
        }
    }

    /// <summary>
    /// Turns adapter state broadcasts into EventBus events and a warning notification. The
    /// notification is shown when Bluetooth turns off and removed when it turns back on.
    /// </summary>
    internal class BluetoothStateReceiver : BroadcastReceiver
    {
        private Activity _activity;
        protected string channelId = "keepBLEChannelId";
        protected string channelName = "keepBLEChannel";
        protected int notificationId = 10002;
        private int _smallIcon;

        public BluetoothStateReceiver(Activity activity,int smallIcon)
        {
            _activity = activity;
            _smallIcon = smallIcon;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;
            if (BluetoothAdapter.ActionStateChanged == action)
            {
                int state = intent.GetIntExtra(BluetoothAdapter.ExtraState, -1);
                // -1 is the default used when the extra is missing, so such intents are skipped.
                if (state > -1)
                {
                    var tempState = (Android.Bluetooth.State)state;
                    // The raw int is cast straight to the core enum, so those values have to line
                    // up with Android's adapter state numbers. Every state is published, including
                    // the in-between turning-on and turning-off states, which have no case below.
                    EventBus.Instance.Publish(new BluetoothStateEvent((Core.Events.BluetoothState)state), "");
                    switch (tempState)
                    {
                        case Android.Bluetooth.State.On:
                        {
                            System.Diagnostics.Trace.WriteLine("蓝牙已打开");
                            DismissNotification();
                            break;
                        }

                        case Android.Bluetooth.State.Off:
                            System.Diagnostics.Trace.WriteLine("蓝牙已关闭");
                            StartNotification();
                            break;
                    }
                }
            }
        }

        public void StartNotification()
        {
            var notification = CreateForegroundNotification();
            NotificationManagerCompat.From(_activity).Notify(notificationId, notification);
            Log.Info("KeepBLE", $"KeepBLE Notification start. time: {System.DateTime.Now}");
        }

        private Notification CreateForegroundNotification()
        {
            // Channels exist only from API 26 on. The channel is created again on each call with
            // the same id.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel(channelId, channelName, NotificationImportance.Max);
                channel.LockscreenVisibility = NotificationVisibility.Public;
                var manager = (NotificationManager)_activity.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(channel);
            }

            var title = AppInfo.Name;
            var content = "蓝牙已关闭，监测功能将无法正常运行，请及时打开蓝牙";

            // Every alert uses the same notificationId, so repeated off events replace each other.
            // AutoCancel clears the alert when tapped.
            return new NotificationCompat.Builder(_activity, channelId)
                .SetSmallIcon(_smallIcon)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetAutoCancel(true)
                .SetPriority((int)NotificationPriority.High)
                .SetCategory(Notification.CategoryAlarm)
                .Build();
        }

        public void DismissNotification()
        {
            NotificationManagerCompat.From(_activity).Cancel(notificationId);
        }
    }
}
