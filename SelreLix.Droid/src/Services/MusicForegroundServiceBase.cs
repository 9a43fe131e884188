/*
 * Forms the base of an Android service that keeps music running as a foreground service. Binding
 * returns a MusicBinder so the same-process caller can reach the service object. The caller then
 * calls StartNotification, which posts the foreground notification. Both unbinding and destruction
 * remove the notification. Subclasses only provide the notification's small icon.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.App;
using SelreLix.MindBody.Core;
using Xamarin.Essentials;

namespace SelreLix.Droid.Services
{
    public abstract class MusicForegroundServiceBase : Service
    {
        protected string channelId = "musicChannelId";
        protected string channelName = "musicChannelName";
        protected int notificationId = 10001;
        private MusicBinder _binder;
        private DefaultProcessController _processController;

        public MusicForegroundServiceBase()
        {
            // The binder is built once per service instance, so every bind gets the same binder
            // pointing back to this service.
            _binder = new MusicBinder(this);
        }


        public abstract int Icon { get; }
        public override IBinder OnBind(Intent intent)
        {
            return _binder;
        }

        /// <summary>
        /// The controller is kept only so the position can be logged when the service unbinds or is
        /// destroyed.
        /// </summary>
        public void StartNotification(string title, string content, DefaultProcessController processController)
        {
            _processController = processController;
            var notification = CreateForegroundNotification(title, content);
            // This call moves the service into the foreground, which a service started with
            // StartForegroundService on Android 8 and later must do soon after starting.
            this.StartForeground(this.notificationId, notification);
            Android.Util.Log.Info("MusicForegroundService", $"MusicForegroundService start. time: {System.DateTime.Now}");
        }

        private Notification CreateForegroundNotification(string title, string content)
        {
            // From Android 8 on, a notification needs an existing channel. Creating a channel with
            // an id that already exists does not add a second channel, so calling this on every
            // start is harmless.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel(channelId, channelName, Android.App.NotificationImportance.Max)
                {
                    LockscreenVisibility = NotificationVisibility.Public
                };

                var manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(channel);
            }
            // An empty title falls back to the app's name, and an empty content falls back to a
            // fixed Chinese status text.
            if(string.IsNullOrEmpty(title))
                title = AppInfo.Name;
            if(string.IsNullOrEmpty(content))
                content = "正在运行";
            var notification = new NotificationCompat.Builder(this, channelId)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetSmallIcon(this.Icon)
                .Build();
            return notification;
        }
        public override void OnDestroy()
        {
            Android.Util.Log.Info("MusicForegroundService", $"MusicForegroundService destroied. position: {_processController?.DisplayPosition}");
            // Passing true also removes the notification, not just the foreground state.
            this.StopForeground(true);
            base.OnDestroy();
        }

        public override bool OnUnbind(Intent intent)
        {
            Android.Util.Log.Info("MusicForegroundService", $"MusicForegroundService unbind. position: " + _processController?.DisplayPosition);
            // The foreground state and notification end as soon as the last client unbinds, even
            // though the service may still be running.
            this.StopForeground(true);
            return base.OnUnbind(intent);
        }
    }

    /// <summary>
    /// This binder lets a client in the same process get the service object directly; it cannot be
    /// used across processes.
    /// </summary>
    public class MusicBinder : Binder
    {
        private MusicForegroundServiceBase _service;
        public MusicBinder(MusicForegroundServiceBase service)
        {
            _service = service;
        }

        public MusicForegroundServiceBase GetService()
        {
            return _service;
        }
    }
}
