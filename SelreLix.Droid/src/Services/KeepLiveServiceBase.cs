/*
 * Keeps the app running in the background while media plays. StartInnerAsync may first ask the
 * user to exempt the app from battery optimization, waiting for the settings screen's result
 * before continuing. It then takes a partial wake lock that StopInner later releases. The host
 * activity must forward its activity results to OnActivityResult, because that is the only place
 * in the shown code that completes the pending wait. A subclass supplies the foreground service
 * type in its constructor.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using SelreLix.Core;
using SelreLix.Droid.Constans;
using SelreLix.Xamarin;
using Xamarin.Essentials;
using Debug = Android.Util.Log;
using Intent = Android.Content.Intent;

namespace SelreLix.Droid.Services
{
    public class KeepLiveServiceBase
    {
        private PowerManager.WakeLock _wakeLock;
        protected System.Type _foregroundServiceType;
        public string Title { get; set; }
        public string Content { get; set; }

        /// <summary>
        /// Shared between StartInnerAsync, which resets and awaits it, and OnActivityResult, which
        /// records the outcome and sets IsCompleted.
        /// </summary>
        private WaitActionCompletedToken _token = new WaitActionCompletedToken();

        /// <param name="foregroundServiceType">The type must inherits MusicForegroundServiceBase </param>
        protected KeepLiveServiceBase(System.Type foregroundServiceType)
        {
            _foregroundServiceType = foregroundServiceType;
        }

        public async Task StartInnerAsync()
        {
            var activity = Platform.CurrentActivity;
            if (activity.GetSystemService(Context.PowerService) is PowerManager powerManager)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.N)
                {
                    if (!powerManager.IsIgnoringBatteryOptimizations(activity.PackageName))
                    {
                        try
                        {
                            Toast.MakeText(activity, $"为了让{AppInfo.Name}在后台时可以正常运行，请允许应用忽略电池优化，或者不限制应用在后台运行。", ToastLength.Long).Show();
                            // The token is reset before the settings screen opens, so a result
                            // left over from an earlier request cannot end this wait.
                            _token.Reset();
                            Intent intent = new Intent();
                            intent.SetAction(Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations);
#pragma warning disable CA1422 // Validate platform compatibility
                            intent.SetData(Android.Net.Uri.Parse($"package:{activity.PackageName}"));
#pragma warning restore CA1422 // Validate platform compatibility
                            // The request code sent here is the one OnActivityResult switches on;
                            // if the two differ, the result is never recorded.
                            activity.StartActivityForResult(intent, (int)RequestActivityCode.REQUEST_IGNORE_BATTERY);
                            await _token.Wait();
                            // When the user declines, or the request throws, the high-power app
                            // list is opened as a second chance to exempt the app.
                            if (!_token.IsSucceed)
                                TryStartHighPowerActivity(activity);
                        }
                        catch (Exception)
                        {
                            TryStartHighPowerActivity(activity);
                        }
                    }
                }
                // A new lock is created only when none is held, so repeated starts do not stack
                // wake locks.
                if (_wakeLock == null ||
                    !_wakeLock.IsHeld)
                {
                    _wakeLock = powerManager.NewWakeLock(WakeLockFlags.Partial, $"{activity.PackageName}:MyWakelockTag");
                    _wakeLock?.Acquire();
                }

            }
        }

        /// <summary>
        /// Opens a specific settings activity by component name; any failure, for example when the
        /// device has no such activity, is ignored.
        /// </summary>
        private void TryStartHighPowerActivity(Activity activity)
        {
            try
            {
                //高耗电应用设置界面
                Intent intent = new Intent("android.intent.action.MAIN");
                intent.AddCategory("android.intent.category.LAUNCHER");
                var cn = new ComponentName("com.android.settings", "com.android.com.settings.Settings@HighPowerApplicationsActivity");
                intent.SetComponent(cn);
                activity.StartActivity(intent);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Request codes other than REQUEST_IGNORE_BATTERY are ignored. A result of Ok marks the
        /// token as succeeded, and any other result marks it as failed.
        /// </summary>
        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            var reqCode = (RequestActivityCode)requestCode;
            switch (reqCode)
            {
                case RequestActivityCode.REQUEST_IGNORE_BATTERY:
                    {
                        if (_token != null)
                        {
                            _token.IsSucceed = resultCode == Result.Ok;
                            _token.IsCompleted = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Releases the wake lock if it is still held and clears the field, so a later
        /// StartInnerAsync creates a fresh lock.
        /// </summary>
        public void StopInner()
        {
            if (_wakeLock != null)
            {
                if (_wakeLock.IsHeld)
                    _wakeLock.Release(flags: WakeLockFlags.Partial);
                _wakeLock = null;
            }
        }
    }
}
