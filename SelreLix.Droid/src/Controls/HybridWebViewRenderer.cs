/*
 * An Android renderer for HybridWebView that links the Forms element and the native WebView in
 * both directions. On attach it exposes a JSBridge to page script as jsBridge, applies media,
 * mixed-content, user-agent and JavaScript settings, and subscribes to the element's
 * JSMethodExecuted and PropertyChanged events. On detach it removes the bridge and those
 * subscriptions. It also gives the element an EvaluateJavascript delegate that runs script on the
 * UI thread and returns the result as a task. Script calls on the bridge come back through
 * JSBridge to the element's InvokeAction.
 */
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Net.Http;
using Java.Interop;
using SelreLix.Xamarin.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using IValueCallback = Android.Webkit.IValueCallback;
using WebChromeClient = Android.Webkit.WebChromeClient;
using WebView = Android.Webkit.WebView;
using Android.Content.PM;
using Xamarin.Essentials;

[assembly: ExportRenderer(typeof(HybridWebView), typeof(SelreLix.Droid.Controls.HybridWebViewRenderer))]
namespace SelreLix.Droid.Controls
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        public HybridWebViewRenderer(Context context) : base(context)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // Detach from the old element so its events stop reaching this renderer and the
            // jsBridge name is free to register again.
            if (e.OldElement != null)
            {
                Control.RemoveJavascriptInterface("jsBridge");
                var hybridWebView = e.OldElement as HybridWebView;
                if (hybridWebView != null)
                {
                    hybridWebView.JSMethodExecuted -= HybridWebView_JSMethodExecuted;
                    hybridWebView.PropertyChanged -= HybridWebView_PropertyChanged;
                }
            }

            if (e.NewElement != null)
            {
                // Each new element gets a fresh bridge that holds this renderer weakly. Pages call
                // it as jsBridge.
                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");

                var hybridWebView = Element as HybridWebView;
                if (hybridWebView != null)
                {
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean)
                    {
                        // Lets page media start playing without a tap.
                        Control.Settings.MediaPlaybackRequiresUserGesture = false;
                    }
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                    {
                        // Compatibility mode lets some non-HTTPS subresources load on HTTPS pages,
                        // and the chosen mode is traced.
                        Control.Settings.MixedContentMode = MixedContentHandling.CompatibilityMode;
                        Trace.WriteLine($"MixedContentMode = {Control.Settings.MixedContentMode}");
                    }
                    // The element's UserAgent is appended directly to the current agent string,
                    // with no separator added.
                    Control.Settings.UserAgentString += hybridWebView.UserAgent;
                    hybridWebView.JSMethodExecuted += HybridWebView_JSMethodExecuted;
                    hybridWebView.PropertyChanged += HybridWebView_PropertyChanged;
                    // Wide viewport and overview mode are switched on only together with
                    // JavaScript. The JSWebChromeClient set here handles page file pickers, so
                    // without JavaScript no picker handling is installed.
                    if (hybridWebView.JavaScriptEnabled)
                    {
                        Control.Settings.UseWideViewPort = true;
                        Control.Settings.LoadWithOverviewMode = true;
                        Control.Settings.JavaScriptEnabled = true;
                        Control.SetWebChromeClient(new JSWebChromeClient());
                    }
                    if (Build.VERSION.SdkInt < BuildVersionCodes.P)
                        Control.SetWebViewClient(new HybridWebViewClient());
                    // Each call returns a task that completes with the script's result text. It
                    // completes with an empty string if Control is gone or evaluation throws.
                    hybridWebView.EvaluateJavascript = js =>
                    {
                        // The event is set on the callback path, the missing-Control path and the
                        // exception path, so the waiting task is released on each of them.
                        var reset = new System.Threading.ManualResetEvent(false);
                        var response = string.Empty;
                        // WebView calls must run on the UI thread, so the evaluation is posted
                        // there and the caller continues.
                        global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                        {
                            try
                            {
                                if (Control == null)
                                {
                                    reset.Set();
                                    return;
                                }
                                Control?.EvaluateJavascript(js, new JavascriptCallback(r =>
                                {
                                    // The value arrives JSON-encoded; for example, a script
                                    // returning abc yields the text "abc" with its quotes.
                                    response = r;
                                    reset.Set();
                                }));
                            }
                            catch
                            {
                                reset.Set();
                            }
                        });

                        // The wait runs on a thread-pool thread. If the UI thread blocked here,
                        // the posted evaluation could never run and the event would never be set.
                        return Task.Run(() =>
                        {
                            reset.WaitOne();
                            return response;
                        });
                    };
                }
            }
        }

        private void HybridWebView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Uri change triggers a load; other property changes are ignored.
            if (e.PropertyName == nameof(HybridWebView.Uri))
            {
                var hybridWebView = Element as HybridWebView;
                if (hybridWebView != null)
                    Control.LoadUrl(hybridWebView.Uri);
            }
        }

        private void HybridWebView_JSMethodExecuted(object sender, JSMethodExecutedEventArgs e)
        {
            // Runs a global page function with no arguments through a javascript: URL. For
            // example, JSMethodName refresh loads javascript:refresh(), and the name is inserted
            // unchanged.
            Control.LoadUrl("javascript:" + e.JSMethodName + "()");
        }
    }
}
