// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init and its platform services: what Forms
// needs from Android (main thread, timers, ticker, sizes, streams, storage, system styles), done
// on the Mono.Android stand-in.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AContext = global::Android.Content.Context;
using AHandler = global::Android.OS.Handler;
using ALooper = global::Android.OS.Looper;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(WebViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(EntryRenderer))]

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }
        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
    }

    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        [Obsolete("Context is obsolete; use a local context instead.")]
        public static AContext Context { get; private set; }

        /// <summary>
        /// Gives Forms its Android platform: platform services, device info, the system styles, and the
        /// renderers exported by loaded assemblies.
        /// </summary>
        public static void Init(AContext activity, global::Android.OS.Bundle bundle)
        {
#pragma warning disable CS0618
            Context = activity;
#pragma warning restore CS0618
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo(activity);
            // Idiom is always Phone in this stub, whereas Xamarin.Forms picks Tablet when the
            // device's smallest screen width is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            // Only renderer exports are registered here; the Init of Xamarin.Forms also registers
            // exported cells, image source handlers and fonts.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Client = new HttpClient();
        private readonly AContext _context;
        private readonly AHandler _handler = new AHandler(ALooper.MainLooper);

        public AndroidPlatformServices(AContext context) { _context = context; }

        public bool IsInvokeRequired => !ALooper.MainLooper.IsCurrentThread;

        /// <summary>
        /// Always Light here, whatever the device's night mode, whereas Xamarin.Forms reads the
        /// theme from the Android configuration.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => _handler.Post(action);

        public Ticker CreateTicker() => new AndroidTicker(_handler);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>Android's text sizes in sp.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Title => 24,
            NamedSize.Subtitle => 16,
            _ => 14,
        };

        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var response = await Client.GetAsync(uri, cancellationToken);
            if (!response.IsSuccessStatusCode) return null;
            return new MemoryStream(await response.Content.ReadAsByteArrayAsync(cancellationToken));
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage(_context.FilesDir.AbsolutePath);

        public void OpenUriAction(Uri uri)
        {
            var intent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.ToString()));
            intent.AddFlags(global::Android.Content.ActivityFlags.NewTask);
            _context.StartActivity(intent);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var millis = (long)interval.TotalMilliseconds;
            void Tick()
            {
                if (callback()) _handler.PostDelayed(Tick, millis);
            }
            _handler.PostDelayed(Tick, millis);
        }

        public void QuitApplication() => (_context as global::Android.App.Activity)?.Finish();

        /// <summary>The rendered size where a renderer exists; text is otherwise measured from its font size.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var renderer = Platform.GetRenderer(view);
            if (renderer != null) return renderer.GetDesiredSize((int)Math.Min(widthConstraint, int.MaxValue), (int)Math.Min(heightConstraint, int.MaxValue));
            // Without a renderer, this stub estimates text size from the font size, whereas
            // Xamarin.Forms measures the native view. For example, a Label "Hi" at size 14 with no
            // width limit comes out 2 × 7.7 = 15.4 wide and 1.2 × 14 = 16.8 high.
            return view switch
            {
                Label label => MeasureText(label.Text, label.FontSize, widthConstraint),
                Button button => MeasureText(button.Text, button.FontSize, widthConstraint, 16),
                Entry entry => MeasureText(string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text, entry.FontSize, widthConstraint, 12),
                Editor editor => MeasureText(editor.Text, editor.FontSize, widthConstraint, 12),
                _ => new SizeRequest(Size.Zero),
            };
        }

        /// <summary>Full-width (CJK) characters take a font size of width, others a little over half.</summary>
        private static SizeRequest MeasureText(string text, double fontSize, double widthConstraint, double padding = 0)
        {
            var lines = (text ?? string.Empty).Split('\n');
            double lineHeight = fontSize * 1.2, width = 0, height = 0;
            foreach (var line in lines)
            {
                var lineWidth = line.Sum(c => c >= 0x2E80 ? fontSize : fontSize * 0.55);
                var rows = double.IsInfinity(widthConstraint) || widthConstraint <= 0 ? 1 : Math.Max(1, Math.Ceiling(lineWidth / widthConstraint));
                width = Math.Max(width, double.IsInfinity(widthConstraint) ? lineWidth : Math.Min(lineWidth, widthConstraint));
                height += rows * lineHeight;
            }
            return new SizeRequest(new Size(width + padding * 2, height + padding));
        }

        private sealed class AndroidTicker : Ticker
        {
            private readonly AHandler _handler;
            private Timer _timer;

            public AndroidTicker(AHandler handler) { _handler = handler; }

            /// <summary>
            /// Ticks every 16 ms from a thread-pool timer that posts to the main looper, whereas
            /// Xamarin.Forms drives its ticker from an Android ValueAnimator.
            /// </summary>
            protected override void EnableTimer() => _timer ??= new Timer(_ => _handler.Post(() => SendSignals()), null, 0, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private sealed class AppStorage : IIsolatedStorageFile
        {
            private readonly string _root;

            public AppStorage(string root) { _root = root; }

            private string Full(string path) => Path.Combine(_root, path);

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
                Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }

    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        private readonly global::Android.Util.DisplayMetrics _metrics;

        public AndroidDeviceInfo(AContext context) { _metrics = context.Resources.DisplayMetrics; }

        public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

        public override double ScalingFactor => _metrics.Density;
    }

    /// <summary>The device styles (Device.Styles keys) as Android's text appearances set them.</summary>
    internal sealed class ResourcesProvider : ISystemResourcesProvider
    {
        private ResourceDictionary _dictionary;

        public IResourceDictionary GetSystemResources()
        {
            if (_dictionary != null) return _dictionary;
            _dictionary = new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = LabelStyle(24),
                [Device.Styles.SubtitleStyleKey] = LabelStyle(16),
                [Device.Styles.BodyStyleKey] = LabelStyle(14),
                [Device.Styles.CaptionStyleKey] = LabelStyle(12),
                [Device.Styles.ListItemTextStyleKey] = LabelStyle(16),
                [Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14),
            };
            return _dictionary;
        }

        private static Style LabelStyle(double fontSize) => new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } } };
    }
}
