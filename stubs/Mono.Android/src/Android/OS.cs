// Stand-in for Mono.Android's Android.OS: the main looper and handlers, Build, bundles, binders,
// the power manager and the storage environment.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Hosting;

namespace Android.OS
{
    /// <summary>
    /// A message loop. The main looper is bound to the thread that calls PrepareMainLooper (the
    /// launcher's). Until one is bound, work posted to it runs at once on the posting thread (after
    /// its delay), so a process with no loop, such as a test, still gets it done.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Looper _main = new Looper();
        [ThreadStatic] private static Looper _current;

        private readonly object _lock = new object();
        private readonly List<(long due, long seq, Action action)> _queue = new List<(long, long, Action)>();
        private long _seq;
        private bool _quit;

        public static Looper MainLooper => _main;

        public static Looper MyLooper() => _current;

        /// <summary>
        /// Android throws IllegalStateException when the main looper is prepared twice, but a
        /// second call here just rebinds it to the calling thread.
        /// </summary>
        public static void PrepareMainLooper()
        {
            _main.BoundThread = Thread.CurrentThread;
            _current = _main;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(_main));
        }

        /// <summary>Runs this thread's looper until Quit.</summary>
        public static void Loop()
        {
            // Android throws RuntimeException here, while this stub throws
            // InvalidOperationException.
            var looper = _current ?? throw new InvalidOperationException("No Looper; Looper.prepare() wasn't called on this thread.");
            looper.Run();
        }

        public bool IsCurrentThread => BoundThread == Thread.CurrentThread;

        internal Thread BoundThread { get; private set; }

        /// <summary>
        /// Android refuses to quit the main looper with IllegalStateException. Here it stops, and
        /// queued or later-posted work never runs.
        /// </summary>
        public void Quit()
        {
            lock (_lock)
            {
                _quit = true;
                Monitor.PulseAll(_lock);
            }
        }

        internal void Enqueue(Action action, long delayMillis)
        {
            if (BoundThread == null)
            {
                // On Android, handler work runs on the looper's thread, but here a delayed action
                // runs on a thread-pool thread once Task.Delay completes.
                if (delayMillis <= 0) action();
                else System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => action());
                return;
            }
            lock (_lock)
            {
                _queue.Add((System.Environment.TickCount64 + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        private void Run()
        {
            while (true)
            {
                Action next = null;
                lock (_lock)
                {
                    while (next == null)
                    {
                        if (_quit) return;
                        int best = -1;
                        for (int i = 0; i < _queue.Count; i++)
                            if (best < 0 || _queue[i].due < _queue[best].due || (_queue[i].due == _queue[best].due && _queue[i].seq < _queue[best].seq))
                                best = i;
                        if (best < 0)
                        {
                            Monitor.Wait(_lock);
                            continue;
                        }
                        var wait = _queue[best].due - System.Environment.TickCount64;
                        if (wait > 0)
                        {
                            Monitor.Wait(_lock, TimeSpan.FromMilliseconds(wait));
                            continue;
                        }
                        next = _queue[best].action;
                        _queue.RemoveAt(best);
                    }
                }
                // As on a device, an exception thrown here ends the loop and so the app.
                next();
            }
        }

        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;
            public LooperSynchronizationContext(Looper looper) { _looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => _looper.Enqueue(() => d(state), 0);
            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread) { d(state); return; }
                using var done = new ManualResetEventSlim();
                _looper.Enqueue(() => { try { d(state); } finally { done.Set(); } }, 0);
                done.Wait();
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public partial class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler(Looper looper) { _looper = looper ?? throw new ArgumentNullException(nameof(looper)); }

        /// <summary>
        /// This is always true here, even after Quit, when the action will never run. Android
        /// returns false once the looper is quitting.
        /// </summary>
        public bool Post(Action action)
        {
            _looper.Enqueue(action, 0);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Enqueue(action, delayMillis);
            return true;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal object Get(string key) => _values.TryGetValue(key, out var v) ? v : null;
        internal void Put(string key, object value) => _values[key] = value;
    }

    public enum BuildVersionCodes
    {
        JellyBean = 16,
        JellyBeanMr1 = 17,
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    /// <summary>The device this host plays: an Android 13 phone.</summary>
    public static class Build
    {
        public static string Manufacturer => "Generic";
        public static string Model => "Host Phone";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
        }
    }

    public interface IBinder : Android.Runtime.IJavaObject { }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
        protected Binder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum WakeLockFlags
    {
        Partial = 1,
        Full = 26,
    }

    public class PowerManager : Java.Lang.Object
    {
        internal PowerManager() { }

        /// <summary>True once the user has let the app off battery optimisation (its settings request).</summary>
        public bool IsIgnoringBatteryOptimizations(string packageName) => AndroidHost.IgnoringBatteryOptimizations.Contains(packageName);

        /// <summary>
        /// The level and flags are ignored here, while Android rejects a wake lock that has no
        /// valid level.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(tag);

        public sealed class WakeLock : Java.Lang.Object
        {
            private readonly string _tag;
            private int _count;
            internal WakeLock(string tag) { _tag = tag; }

            public bool IsHeld => _count > 0;

            public void Acquire()
            {
                _count++;
                Android.Util.Log.Debug("PowerManager", "WakeLock acquired: " + _tag);
            }

            public void Release() => Release(0);

            public void Release([Android.Runtime.GeneratedEnum] WakeLockFlags flags)
            {
                if (_count == 0) throw new Java.Lang.RuntimeException("WakeLock under-locked " + _tag);
                _count--;
                Android.Util.Log.Debug("PowerManager", "WakeLock released: " + _tag);
            }
        }
    }

    /// <summary>Shared storage, kept under the host's data folder.</summary>
    public class Environment : Java.Lang.Object
    {
        public const string MediaMounted = "mounted";
        public static string DirectoryDownloads = "Download";

        public static Java.IO.File ExternalStorageDirectory => AndroidHost.Directory("storage", "emulated", "0");

        public static string ExternalStorageState => MediaMounted;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => AndroidHost.Directory("storage", "emulated", "0", type);
    }

    public sealed class ParcelUuid : Java.Lang.Object
    {
        public ParcelUuid(Java.Util.UUID uuid) { Uuid = uuid; }
        public Java.Util.UUID Uuid { get; }
        public override string ToString() => Uuid.ToString();
        public override bool Equals(object obj) => obj is ParcelUuid p && p.Uuid.Equals(Uuid);
        public override int GetHashCode() => Uuid.GetHashCode();
    }
}
