/*
 * Starts and stops the keep-alive foreground service of the type given to CreateInstance, using
 * the current activity. StartAsync first awaits the base start logic, then starts the service and
 * binds to it. The binding hands the service to KeepLiveServiceConnection, which shows the
 * notification. The connection field doubles as a started flag, so repeated StartAsync calls
 * launch nothing new and Stop skips the service calls when nothing was started.
 */
using Android.Content;
using SelreLix.Core.Services;
using System;
using System.Threading.Tasks;

namespace SelreLix.Droid.Services
{
    public class KeepLiveService: KeepLiveServiceBase, IKeepLiveService
    {
        private KeepLiveServiceConnection _keepLiveServiceConnection;

        private static KeepLiveService _instance;
        public static KeepLiveService Instance => _instance;

        /// <summary>
        /// The first call wins. Later calls return the existing instance and ignore the type they
        /// pass.
        /// </summary>
        public static KeepLiveService CreateInstance(Type foregroundServiceType)
        {
            if (_instance!=null) 
                return _instance;
            _instance = new KeepLiveService(foregroundServiceType);
            return _instance;
        }
        protected KeepLiveService(Type type):base(type)
        {
        }

        public async Task StartAsync()
        {
            var activity = global::Xamarin.Essentials.Platform.CurrentActivity;
            await StartInnerAsync();
            if (_keepLiveServiceConnection == null)
            {
                _keepLiveServiceConnection = new KeepLiveServiceConnection(this);
                Intent intent = new Intent(activity, _foregroundServiceType);
                // From API 26 on, StartForegroundService is used, which is why the service must go
                // to the foreground once bound.
                if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
                    activity.StartForegroundService(intent);
                else
                {
                    activity.StartService(intent);
                }
                // AutoCreate creates the service for the binding if it is not already running.
                activity.BindService(intent, _keepLiveServiceConnection, Bind.AutoCreate);
            }
        }

        public void Stop()
        {
            StopInner();
            var activity = global::Xamarin.Essentials.Platform.CurrentActivity;
            if (_keepLiveServiceConnection != null)
            {
                activity.StopService(new Intent(activity, _foregroundServiceType));
                // The service is stopped before it is unbound. The connection is then dropped so a
                // later StartAsync starts everything again.
                activity.UnbindService(_keepLiveServiceConnection);
                _keepLiveServiceConnection = null;
            }
        }
    }
}
