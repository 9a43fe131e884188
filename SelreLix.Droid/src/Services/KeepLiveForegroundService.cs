/*
 * Base for a bound foreground service that keeps the app running behind a persistent notification.
 * A subclass supplies the icon. OnBind hands out a KeepLiveBinder that points back at this
 * service. When KeepLiveServiceConnection receives that binder, it calls StartNotification with
 * KeepLiveService's title and text, which puts the service in the foreground. Both unbinding and
 * destruction remove the foreground state and its notification.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Android.Util;

namespace SelreLix.Droid.Services
{
    
    public abstract class KeepLiveForegroundServiceBase: Service
    {
        private KeepLiveBinder _binder;
        public abstract int Icon { get; }
        protected string channelId = "keepLiveChannelId";
        protected string channelName = "keepLiveChannelName";
        protected int notificationId = 10000;
        public KeepLiveForegroundServiceBase()
        {
            _binder = new KeepLiveBinder(this);
        }

        public override IBinder OnBind(Intent intent)
        {
            return _binder;
        }

        //创建前台服务
        public void StartNotification(string title,string content)
        {
            var notification = CreateForegroundNotification(title, content);
            // On API 26 and later, a service started with StartForegroundService has to call
            // StartForeground soon afterwards. Here that happens as soon as the connection
            // receives the binder.
            StartForeground(notificationId, notification);
            Log.Info("KeepLiveForegroundService", $"KeepLiveForegroundService start. time: {DateTime.Now}");
        }

        /// <summary>
        /// 后台保活通知
        /// </summary>
        private Notification CreateForegroundNotification(string title, string content)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel(channelId, channelName, NotificationImportance.Max);
                channel.LockscreenVisibility = NotificationVisibility.Public;
                NotificationManager manager = (NotificationManager)GetSystemService(NotificationService);
                manager.CreateNotificationChannel(channel);
            }

            // Empty or null title and text fall back to the app name and a default running
            // message.
            if (string.IsNullOrEmpty(title)) title = global::Xamarin.Essentials.AppInfo.Name;
            if (string.IsNullOrEmpty(content)) content = "正在运行";

            return new AndroidX.Core.App.NotificationCompat.Builder(this, channelId)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetSmallIcon(Icon)
                .Build();
        }

        public override void OnDestroy()
        {
            Log.Info("KeepLiveForegroundService", $"KeepLiveForegroundService destroied. time: {DateTime.Now}");
            StopForeground(true);
            base.OnDestroy();
        }

        public override bool OnUnbind(Intent intent)
        {
            Log.Info("KeepLiveForegroundService", $"KeepLiveForegroundService unbind. time: {DateTime.Now}");
            // Dropping the foreground state here means the notification goes away once clients
            // unbind, even if the service is still in the started state.
            StopForeground(true);
            return base.OnUnbind(intent);
        }
    }

    /// <summary>
    /// Gives bound clients a direct reference to the service object. This only works within the
    /// same process.
    /// </summary>
    public class KeepLiveBinder : Binder
    {
        KeepLiveForegroundServiceBase _service;
        public KeepLiveBinder(KeepLiveForegroundServiceBase service)
        {
            _service = service;
        }

        public KeepLiveForegroundServiceBase GetService()
        {
            return _service;
        }
    }

    public class KeepLiveServiceConnection : Java.Lang.Object, IServiceConnection
    {
        private KeepLiveService _keepLiveService;
        public KeepLiveForegroundServiceBase Service;

        public KeepLiveServiceConnection(KeepLiveService keepLiveService)
        {
            _keepLiveService = keepLiveService;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The direct cast needs the binder to be the in-process KeepLiveBinder returned by
            // OnBind.
            KeepLiveBinder binder = (KeepLiveBinder)service;
            Service = binder.GetService();
            Service.StartNotification(_keepLiveService.Title,_keepLiveService.Content);
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Called when the connection to the service is lost unexpectedly, not by
            // UnbindService. It only clears the reference.
            Service = null;
        }
    }
}
