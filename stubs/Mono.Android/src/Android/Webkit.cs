// Stand-in for Mono.Android's Android.Webkit and Android.Print. There is no browser engine here:
// a WebView keeps its settings, the URL it was told to load and its script interfaces, tells its
// client a page started and finished, and answers script evaluation with null. The page's side of
// a script interface can be played with InvokeJavascriptInterface.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public enum MixedContentHandling
    {
        AlwaysAllow = 0,
        NeverAllow = 1,
        CompatibilityMode = 2,
    }

    public class WebSettings : Java.Lang.Object
    {
        internal WebSettings() { }

        public bool JavaScriptEnabled { get; set; }
        public bool MediaPlaybackRequiresUserGesture { get; set; } = true;
        public MixedContentHandling MixedContentMode { get; set; } = MixedContentHandling.NeverAllow;
        /// <summary>
        /// A fixed string in this stub, whereas Android builds the default user agent from the
        /// device and the installed WebView.
        /// </summary>
        public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 13; Host Phone) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/116.0.0.0 Mobile Safari/537.36";
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class SslErrorHandler : Java.Lang.Object
    {
        public bool? Proceeded { get; private set; }
        public virtual void Proceed() => Proceeded = true;
        public virtual void Cancel() => Proceeded = false;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler.Cancel();
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public WebChromeClient() { }
        protected WebChromeClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        public abstract class FileChooserParams : Java.Lang.Object
        {
            public abstract string[] GetAcceptTypes();
        }
    }

    public class WebView : Android.Views.View
    {
        private readonly Dictionary<string, Java.Lang.Object> _interfaces = new Dictionary<string, Java.Lang.Object>();
        private WebViewClient _client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public WebChromeClient WebChromeClient { get; private set; }
        public WebViewClient WebViewClient => _client;

        public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

        /// <summary>A "javascript:" URL needs a script engine and is dropped; any other becomes the page.</summary>
        public virtual void LoadUrl(string url)
        {
            if (url != null && url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
            {
                Android.Util.Log.Debug("WebView", "no script engine for " + url);
                return;
            }
            Url = url;
            var handler = new Handler(Looper.MainLooper);
            handler.Post(() => _client.OnPageStarted(this, url, null));
            handler.Post(() => _client.OnPageFinished(this, url));
        }

        /// <summary>
        /// The data, MIME type, encoding and history URL are ignored in this stub: the base URL, or
        /// about:blank, is loaded as the page, whereas Android renders the given data against that
        /// base URL.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => LoadUrl(baseUrl ?? "about:blank");

        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            new Handler(Looper.MainLooper).Post(() => resultCallback?.OnReceiveValue(null));
        }

        public void AddJavascriptInterface(Java.Lang.Object @object, string name) => _interfaces[name] = @object;

        public void RemoveJavascriptInterface(string name) => _interfaces.Remove(name);

        /// <summary>
        /// Plays the page's script calling <c>name.method(args)</c>: the interface's method exported
        /// under that name and marked [JavascriptInterface] runs, as the page would have it run.
        /// </summary>
        public object InvokeJavascriptInterface(string name, string method, params object[] args)
        {
            if (!_interfaces.TryGetValue(name, out var target)) throw new InvalidOperationException($"no script interface '{name}'");
            var found = target.GetType().GetMethods().FirstOrDefault(m =>
                m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null
                && (m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name ?? m.Name) == method
                && m.GetParameters().Length == args.Length);
            if (found == null) throw new MissingMethodException(name, method);
            return found.Invoke(target, args);
        }

        public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName) => new Android.Print.PrintDocumentAdapter(documentName, Url);
    }
}

namespace Android.Print
{
    public class PrintDocumentAdapter : Java.Lang.Object
    {
        internal PrintDocumentAdapter(string documentName, string url)
        {
            DocumentName = documentName;
            Url = url;
        }

        internal string DocumentName { get; }
        internal string Url { get; }
    }

    public class PrintAttributes : Java.Lang.Object { }

    public class PrintJob : Java.Lang.Object
    {
        internal PrintJob(string label) { Label = label; }
        public string Label { get; }
    }

    /// <summary>This host has no printer: a job is logged and kept.</summary>
    public class PrintManager : Java.Lang.Object
    {
        private readonly List<PrintJob> _jobs = new List<PrintJob>();

        internal PrintManager() { }

        public IList<PrintJob> PrintJobs => _jobs;

        public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            var job = new PrintJob(printJobName);
            _jobs.Add(job);
            Android.Util.Log.Info("PrintManager", $"print job '{printJobName}' for {documentAdapter.Url}");
            return job;
        }
    }
}
