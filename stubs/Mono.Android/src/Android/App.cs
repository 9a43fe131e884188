// Stand-in for Mono.Android's Android.App: application, activity, service and dialog bases, the manifest
// attributes, notifications, alarms, pending intents and the download manager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public int Priority { get; set; }
    }

    public class Application : ContextWrapper
    {
        private readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        /// <summary>A process has one application: the first one made is the application context.</summary>
        public Application() { AndroidHost.Adopt(this); }
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { AndroidHost.Adopt(this); }

        /// <summary>The running application's context.</summary>
        public static Context Context => AndroidHost.Application;

        public virtual void OnCreate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (_callbacks) _callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (_callbacks) _callbacks.Remove(callback);
        }

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            IActivityLifecycleCallbacks[] callbacks;
            lock (_callbacks) callbacks = _callbacks.ToArray();
            foreach (var callback in callbacks) call(callback);
        }

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A window over an activity; no views are drawn here, so it is only shown or not.</summary>
    public class Dialog : Java.Lang.Object
    {
        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool IsShowing { get; private set; }

        public virtual void Show() => IsShowing = true;

        public virtual void Cancel() => IsShowing = false;
    }

    public class Activity : ContextThemeWrapper
    {
        private Window _window;

        public Activity() { }
        public Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed => State == LifecycleState.Destroyed;
        public Application Application => AndroidHost.Application;
        public Window Window => _window ??= new Window(this);
        public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);

        /// <summary>The layout set by SetContentView; layouts are not inflated here.</summary>
        public int ContentLayout { get; private set; }

        internal LifecycleState State { get; set; }

        public virtual void SetContentView(int layoutResID) => ContentLayout = layoutResID;

        protected virtual void OnCreate(Bundle savedInstanceState) => Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Application?.Dispatch(c => c.OnActivityStarted(this));
        protected virtual void OnResume() => Application?.Dispatch(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => Application?.Dispatch(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Application?.Dispatch(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Application?.Dispatch(c => c.OnActivityDestroyed(this));

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public virtual void OnBackPressed() => Finish();

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            AndroidHost.FinishActivity(this);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.StartActivity(this, intent, requestCode);

        public void RequestPermissions(string[] permissions, int requestCode) => AndroidHost.RequestPermissions(this, permissions, requestCode);

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action();
            else new Handler(Looper.MainLooper).Post(action);
        }

        /// <summary>
        /// Nothing checks that an override of OnCreate called the base method; Android throws
        /// SuperNotCalledException when an override skips it, while here only the lifecycle
        /// callbacks are skipped.
        /// </summary>
        internal void PerformCreate(Bundle state) { OnCreate(state); State = LifecycleState.Created; }
        internal void PerformStart() { OnStart(); State = LifecycleState.Started; }
        internal void PerformResume() { OnResume(); State = LifecycleState.Resumed; }
        internal void PerformPause() { OnPause(); State = LifecycleState.Paused; }
        internal void PerformStop() { OnStop(); State = LifecycleState.Stopped; }
        internal void PerformDestroy() { OnDestroy(); State = LifecycleState.Destroyed; }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    internal enum LifecycleState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

    /// <summary>
    /// There is no member for Android's START_REDELIVER_INTENT (3) here, so a service cannot ask to
    /// have its intent delivered again.
    /// </summary>
    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        NotSticky = 2,
        Sticky = 1,
    }

    [Flags]
    public enum StartCommandFlags
    {
        None = 0,
        Redelivery = 1,
        Retry = 2,
    }

    public abstract class Service : ContextWrapper
    {
        private int? _foregroundId;

        public Service() { }
        public Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => AndroidHost.Application;

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public virtual bool OnUnbind(Intent intent) => false;

        public virtual void OnDestroy() { }

        public void StartForeground(int id, Notification notification)
        {
            _foregroundId = id;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (_foregroundId is int id && removeNotification)
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(id);
            _foregroundId = null;
        }

        public void StopSelf() => AndroidHost.StopService(new Intent(this, GetType()));
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
        Max = 5,
    }

    public enum NotificationVisibility
    {
        Secret = -1,
        Private = 0,
        Public = 1,
    }

    public enum NotificationPriority
    {
        Min = -2,
        Low = -1,
        Default = 0,
        High = 1,
        Max = 2,
    }

    [Flags]
    public enum NotificationFlags
    {
        OngoingEvent = 2,
        AutoCancel = 16,
        ForegroundService = 64,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public NotificationVisibility LockscreenVisibility { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        public const string CategoryAlarm = "alarm";

        public NotificationFlags Flags { get; set; }
        public string ChannelId { get; internal set; }
        public string Category { get; internal set; }
        public int Priority { get; internal set; }
        public int SmallIcon { get; internal set; }
        public Bitmap LargeIcon { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }

        public override string ToString() => $"Notification(channel={ChannelId} title=\"{Title}\" text=\"{Text}\")";

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Context context) { }
            public Builder(Context context, string channelId) { _notification.ChannelId = channelId; }

            public Builder SetSmallIcon(int icon) { _notification.SmallIcon = icon; return this; }
            public Builder SetLargeIcon(Bitmap icon) { _notification.LargeIcon = icon; return this; }
            public Builder SetContentTitle(string title) { _notification.Title = title; return this; }
            public Builder SetContentText(string text) { _notification.Text = text; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _notification.ContentIntent = intent; return this; }
            public Builder SetPriority(int pri) { _notification.Priority = pri; return this; }
            public Builder SetCategory(string category) { _notification.Category = category; return this; }

            public Builder SetAutoCancel(bool autoCancel)
            {
                if (autoCancel) _notification.Flags |= NotificationFlags.AutoCancel;
                else _notification.Flags &= ~NotificationFlags.AutoCancel;
                return this;
            }

            /// <summary>
            /// Each call gives back the same Notification, so setter calls made after Build also
            /// change notifications that were already built and posted; Android's Builder.build
            /// makes a new Notification on each call.
            /// </summary>
            public Notification Build() => _notification;

            public Notification Notification => Build();
        }
    }

    /// <summary>Posted notifications are kept by id and written to the log.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> _posted = new Dictionary<int, Notification>();

        internal NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            // A channel whose id is already known is ignored outright, so a new name never takes
            // effect; Android ignores an unchanged channel but takes a new name or description for
            // an existing id.
            lock (_channels)
                if (!_channels.ContainsKey(channel.Id)) _channels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification)
        {
            // The notification is stored and logged whatever its ChannelId is; from API 26,
            // Android does not show a notification whose channel was never created.
            lock (_posted) _posted[id] = notification;
            Android.Util.Log.Info("NotificationManager", $"notify #{id}: {notification}");
        }

        public void Cancel(int id)
        {
            bool removed;
            lock (_posted) removed = _posted.Remove(id);
            if (removed) Android.Util.Log.Info("NotificationManager", $"cancel #{id}");
        }

        /// <summary>
        /// On API 33 and later, whether POST_NOTIFICATIONS was granted; before that, the app's own
        /// notification setting, which is on until the user turns it off.
        /// </summary>
        public bool AreNotificationsEnabled() => Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu
            ? AndroidHost.CheckPermission(Android.Manifest.Permission.PostNotifications) == Permission.Granted
            : AndroidHost.NotificationsEnabled;

        /// <summary>The notifications showing now, by id.</summary>
        public IReadOnlyDictionary<int, Notification> ActiveNotifications
        {
            get { lock (_posted) return new Dictionary<int, Notification>(_posted); }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        None = 0,
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    /// <summary>
    /// A token for a broadcast, activity or service start. Asking again with the same request code
    /// and an equal intent gives the same token, so it can be cancelled later.
    /// </summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private static readonly List<PendingIntent> _issued = new List<PendingIntent>();
        private enum Kind { Broadcast, Activity, Service }

        private readonly Kind _kind;
        private readonly Context _context;
        private readonly int _requestCode;
        private readonly Intent _intent;

        private PendingIntent(Kind kind, Context context, int requestCode, Intent intent)
        {
            _kind = kind;
            _context = context;
            _requestCode = requestCode;
            _intent = intent;
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Broadcast, context, requestCode, intent);
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Activity, context, requestCode, intent);
        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(Kind.Service, context, requestCode, intent);

        /// <summary>
        /// The flags are ignored. An existing token keeps the extras of the intent it was first
        /// made with, where Android with UpdateCurrent replaces them. Apps targeting Android 12 or
        /// later get an exception on Android when no mutability flag is given, but not here.
        /// </summary>
        private static PendingIntent Get(Kind kind, Context context, int requestCode, Intent intent)
        {
            lock (_issued)
            {
                var existing = _issued.Find(p => p._kind == kind && p._requestCode == requestCode && p._intent.FilterEquals(intent));
                if (existing != null) return existing;
                var created = new PendingIntent(kind, context, requestCode, intent);
                _issued.Add(created);
                return created;
            }
        }

        public void Send()
        {
            switch (_kind)
            {
                case Kind.Broadcast: _context.SendBroadcast(_intent); break;
                case Kind.Activity: _context.StartActivity(_intent); break;
                case Kind.Service: _context.StartService(_intent); break;
            }
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }

    /// <summary>Alarms fire their pending intent from a timer; setting one for the same intent replaces it.</summary>
    public class AlarmManager : Java.Lang.Object
    {
        private readonly Dictionary<PendingIntent, Timer> _alarms = new Dictionary<PendingIntent, Timer>();

        internal AlarmManager() { }

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            var now = type == AlarmType.Rtc || type == AlarmType.RtcWakeup ? Java.Lang.JavaSystem.CurrentTimeMillis() : System.Environment.TickCount64;
            var delay = Math.Max(0, triggerAtMillis - now);
            lock (_alarms)
            {
                Cancel(operation);
                // The timer fires at the computed delay with no batching; from API 19, Android
                // treats Set as inexact and may deliver the alarm later. The wakeup types behave
                // the same as the others here.
                _alarms[operation] = new Timer(_ =>
                {
                    lock (_alarms)
                    {
                        if (!_alarms.Remove(operation, out var timer)) return;
                        timer.Dispose();
                    }
                    operation.Send();
                }, null, delay, Timeout.Infinite);
            }
        }

        public void Cancel(PendingIntent operation)
        {
            lock (_alarms)
                if (_alarms.Remove(operation, out var timer)) timer.Dispose();
        }
    }

    /// <summary>
    /// No operations are declared here; Android's AppOpsManager offers calls that check and note an
    /// app's operations.
    /// </summary>
    public class AppOpsManager : Java.Lang.Object
    {
        internal AppOpsManager() { }
    }

    public class KeyguardManager : Java.Lang.Object
    {
        internal KeyguardManager() { }

        /// <summary>This host shows no lock screen.</summary>
        public bool InKeyguardRestrictedInputMode() => false;
    }

    public enum DownloadStatus
    {
        Pending = 1,
        Running = 2,
        Paused = 4,
        Successful = 8,
        Failed = 16,
    }

    /// <summary>Downloads over HTTP into shared storage; queries report progress from a cursor.</summary>
    public class DownloadManager : Java.Lang.Object
    {
        public const string ColumnId = "_id";
        public const string ColumnStatus = "status";
        public const string ColumnBytesDownloadedSoFar = "bytes_so_far";
        public const string ColumnTotalSizeBytes = "total_size";
        public const string ColumnLocalUri = "local_uri";

        private static readonly HttpClient Client = new HttpClient();
        private readonly Dictionary<long, Download> _downloads = new Dictionary<long, Download>();
        private long _nextId = 1;

        internal DownloadManager() { }

        public long Enqueue(Request request)
        {
            // Without a destination, the file goes to the public Downloads folder under the last
            // segment of the URL; Android saves such downloads to a generated file name in its own
            // download cache.
            var download = new Download { Path = request.Destination ?? System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath, System.IO.Path.GetFileName(request.Uri.ToString())) };
            long id;
            lock (_downloads)
            {
                id = _nextId++;
                _downloads[id] = download;
            }
            _ = Task.Run(() => Run(request.Uri.ToString(), download));
            return id;
        }

        public Android.Database.ICursor InvokeQuery(Query query)
        {
            // Only these five columns exist, so asking for any other DownloadManager column, such
            // as reason or title, gives an index of -1.
            var cursor = new Android.Database.MatrixCursor(new[] { ColumnId, ColumnStatus, ColumnBytesDownloadedSoFar, ColumnTotalSizeBytes, ColumnLocalUri });
            lock (_downloads)
                foreach (var pair in _downloads)
                    if (query.Ids == null || Array.IndexOf(query.Ids, pair.Key) >= 0)
                        cursor.AddRow(new object[] { pair.Key, (int)pair.Value.Status, pair.Value.SoFar, pair.Value.Total, "file://" + pair.Value.Path });
            return cursor;
        }

        private static async Task Run(string url, Download download)
        {
            try
            {
                download.Status = DownloadStatus.Running;
                using var response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                download.Total = response.Content.Headers.ContentLength ?? -1;
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(download.Path));
                using var source = await response.Content.ReadAsStreamAsync();
                using var target = File.Create(download.Path);
                var buffer = new byte[81920];
                int read;
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await target.WriteAsync(buffer, 0, read);
                    download.SoFar += read;
                }
                if (download.Total < 0) download.Total = download.SoFar;
                download.Status = DownloadStatus.Successful;
            }
            catch (Exception e)
            {
                Android.Util.Log.Warn("DownloadManager", $"download of {url} failed: {e.Message}");
                download.Status = DownloadStatus.Failed;
            }
        }

        private sealed class Download
        {
            public string Path;
            public volatile DownloadStatus Status = DownloadStatus.Pending;
            public long SoFar;
            public long Total = -1;
        }

        public class Request : Java.Lang.Object
        {
            public Request(Android.Net.Uri uri) { Uri = uri; }

            internal Android.Net.Uri Uri { get; }
            internal string Destination { get; private set; }
            internal string MimeType { get; private set; }

            public Request SetDestinationInExternalPublicDir(string dirType, string subPath)
            {
                Destination = System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(dirType ?? string.Empty).AbsolutePath, subPath);
                return this;
            }

            public Request SetMimeType(string mimeType)
            {
                MimeType = mimeType;
                return this;
            }
        }

        public class Query : Java.Lang.Object
        {
            internal long[] Ids { get; private set; }

            public Query SetFilterById(params long[] ids)
            {
                Ids = ids;
                return this;
            }
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject
    {
        int Count { get; }
        bool MoveToFirst();
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        int GetInt(int columnIndex);
        long GetLong(int columnIndex);
        string GetString(int columnIndex);
        void Close();
    }

    public class MatrixCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] _columns;
        private readonly List<object[]> _rows = new List<object[]>();
        private int _position = -1;

        public MatrixCursor(string[] columnNames) { _columns = columnNames; }

        public void AddRow(object[] columnValues) => _rows.Add(columnValues);

        public int Count => _rows.Count;
        public bool MoveToFirst() { _position = 0; return _rows.Count > 0; }
        public bool MoveToNext() { _position++; return _position < _rows.Count; }
        public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
        /// <summary>
        /// Reading before MoveToFirst or past the last row throws the ArgumentOutOfRangeException
        /// of List; Android's cursors throw CursorIndexOutOfBoundsException instead.
        /// </summary>
        public int GetInt(int columnIndex) => Convert.ToInt32(_rows[_position][columnIndex]);
        public long GetLong(int columnIndex) => Convert.ToInt64(_rows[_position][columnIndex]);
        public string GetString(int columnIndex) => Convert.ToString(_rows[_position][columnIndex]);
        public void Close() => _rows.Clear();
    }
}
