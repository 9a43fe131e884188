// Stand-in for Xamarin.AndroidX.Core: the compat helpers for notifications, permissions and
// context checks, passing through to the platform classes of the Mono.Android stand-in, and
// FileProvider as a binding base.
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Notification.Builder _builder;

            /// <summary>
            /// Every setter goes straight to the platform Notification.Builder, which requires a
            /// channel; AndroidX's NotificationCompat.Builder also serves Android versions that
            /// have no notification channels and ignores the channel there.
            /// </summary>
            public Builder(Context context, string channelId) { _builder = new Notification.Builder(context, channelId); }

            public Builder SetContentTitle(string title) { _builder.SetContentTitle(title); return this; }
            public Builder SetContentText(string text) { _builder.SetContentText(text); return this; }
            public Builder SetSmallIcon(int icon) { _builder.SetSmallIcon(icon); return this; }
            public Builder SetAutoCancel(bool autoCancel) { _builder.SetAutoCancel(autoCancel); return this; }
            public Builder SetPriority(int pri) { _builder.SetPriority(pri); return this; }
            public Builder SetCategory(string category) { _builder.SetCategory(category); return this; }

            public Notification Build() => _builder.Build();
        }
    }

    public sealed class NotificationManagerCompat : Java.Lang.Object
    {
        private readonly NotificationManager _manager;

        private NotificationManagerCompat(Context context)
        {
            _manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
        }

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat(context);

        public void Notify(int id, Notification notification) => _manager.Notify(id, notification);

        public void Cancel(int id) => _manager.Cancel(id);

        public bool AreNotificationsEnabled() => _manager.AreNotificationsEnabled();
    }

    public class ActivityCompat : Java.Lang.Object
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }
}

namespace AndroidX.Core.Content
{
    /// <summary>The provider that shares app files by content URI; only its binding base is used here.</summary>
    public class FileProvider : Android.Content.ContentProvider
    {
        protected FileProvider(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }
}
