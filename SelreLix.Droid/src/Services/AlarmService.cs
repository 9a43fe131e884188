/*
 * Schedules a one-off wake-up alarm through AlarmManager and, when it fires, posts a notification
 * and raises AlarmReceived. SetAlarmTimer stores the title and text on the instance and arranges a
 * TIMER_ACTION broadcast after the given delay. OnReceive reads those same instance properties, so
 * the notification shows whatever the receiving instance holds. CancelAlarmTimer builds an
 * identical PendingIntent (same action, request code 0) so AlarmManager can match and drop the
 * pending alarm.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Xamarin.Essentials;
using SelreLix.Core.Services;
using Java.Lang;
using System;

namespace SelreLix.Droid.Services
{
    public abstract class AlarmService : BroadcastReceiver, IAlarmService
    {
        /// <summary>
        /// Set once in the static constructor to the package name plus ".TIMER_ACTION", which gives
        /// each app its own action. Setting and cancelling both depend on this exact string.
        /// </summary>
        public static string TIMER_ACTION;
        public event EventHandler AlarmReceived;
        /// <summary>
        /// A fixed id means a later alarm notification replaces the earlier one instead of
        /// stacking.
        /// </summary>
        const int NOTIFICATION_ID = 3;

        private string Title { get; set; }
        private string Content { get; set; }

        public int Icon { get; set; }

        static AlarmService()
        {
            TIMER_ACTION = global::Xamarin.Essentials.Platform.AppContext.PackageName + ".TIMER_ACTION";
        }

        public void SetAlarmTimer(long milliseconds, string title, string content)
        {
            Title = title;
            Content = content;
            AlarmManager manager = (AlarmManager)global::Xamarin.Essentials.Platform.AppContext.GetSystemService(Context.AlarmService);
            Intent intent = new Intent();
            intent.SetAction(TIMER_ACTION);
            PendingIntent pi = PendingIntent.GetBroadcast(global::Xamarin.Essentials.Platform.AppContext, 0, intent, 0);
            // RtcWakeup counts in wall-clock time and wakes the device. For example, milliseconds
            // = 60000 fires one minute after the current time.
            manager.Set(AlarmType.RtcWakeup, JavaSystem.CurrentTimeMillis() + milliseconds, pi);
        }

        public void CancelAlarmTimer()
        {
            AlarmManager manager = (AlarmManager)global::Xamarin.Essentials.Platform.AppContext.GetSystemService(Context.AlarmService);
            Intent intent = new Intent();
            intent.SetAction(TIMER_ACTION);
            // This intent must match the one built in SetAlarmTimer, or Cancel finds nothing to
            // remove.
            PendingIntent pi = PendingIntent.GetBroadcast(global::Xamarin.Essentials.Platform.AppContext, 0, intent, 0);
            manager.Cancel(pi);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            NotificationManager nm = (NotificationManager)context.GetSystemService(Context.NotificationService);
            var largeIcon = BitmapFactory.DecodeResource(global::Xamarin.Essentials.Platform.AppContext.Resources, this.Icon);

            var currentActivity = global::Xamarin.Essentials.Platform.CurrentActivity;
            // Reopens the activity class that is currently in front, or falls back to the app's
            // launch intent when no activity is tracked.
            Intent mainIntent = currentActivity != null
                ? new Intent(context, currentActivity.Class)
                : context.PackageManager.GetLaunchIntentForPackage(context.PackageName);
            PendingIntent pIntent = PendingIntent.GetActivity(context, 0, mainIntent,0);
            var notification = new Notification.Builder(context)
                    .SetSmallIcon(this.Icon) //设置状态栏里面的图标
                    .SetLargeIcon(largeIcon)
                    .SetContentTitle(Title)//下拉下拉列表里面的标题信息
                    .SetContentText(Content)//设置正文
                    .SetContentIntent(pIntent)
                    .Notification;

            // AutoCancel removes the notification once the user taps it.
            notification.Flags |= NotificationFlags.AutoCancel;
            nm.Notify(NOTIFICATION_ID, notification);
            AlarmReceived?.Invoke(this, new EventArgs());
            // DecodeResource can return null, hence the null-conditional call; the bitmap is
            // released only after the notification has been posted.
            largeIcon?.Recycle();
        }
    }
}
