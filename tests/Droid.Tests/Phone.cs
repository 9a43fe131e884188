using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hosting;
using Android.Runtime;
using SelreLix.Droid.Services;
using Xunit;

// The host stand-in is one phone for the whole process, so the tests take turns on it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Droid.Tests
{
    /// <summary>
    /// The phone the services run on: the app's Application with Essentials following its
    /// activities, and one activity that hands results on to the services as the head's
    /// MainActivity does.
    /// </summary>
    static class Phone
    {
        public const int SmallIcon = 0x7f0d0001;
        private static readonly object Lock = new object();
        private static PhoneActivity _activity;

        public static PhoneActivity Activity
        {
            get
            {
                lock (Lock)
                {
                    if (_activity == null)
                    {
                        AndroidHost.DataDirectory = Path.Combine(Path.GetTempPath(), "droid-tests-" + Guid.NewGuid().ToString("N"));
                        var app = AndroidHost.CreateApplication(typeof(Application));
                        Xamarin.Essentials.Platform.Init(app);
                        BluetoothService.CreateInstance(SmallIcon);
                        _activity = (PhoneActivity)AndroidHost.LaunchActivity(new Intent(app, typeof(PhoneActivity)));
                    }
                    return _activity;
                }
            }
        }

        public static NotificationManager Notifications => (NotificationManager)Activity.GetSystemService(Context.NotificationService);
    }

    public class PhoneActivity : Activity
    {
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            BluetoothService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            SelreLix.Droid.Services.WifiService.Instance.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            BluetoothService.Instance.OnActivityResult(requestCode, resultCode, data);
            SelreLix.Droid.Services.MusicService.Instance?.OnActivityResult(requestCode, resultCode, data);
            KeepLiveService.Instance?.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
