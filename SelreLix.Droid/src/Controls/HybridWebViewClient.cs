/*
 * A WebViewClient whose only change is to cancel each load that hits an SSL certificate error, so
 * such a page fails rather than loads. HybridWebViewRenderer installs it only below Android P.
 */
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Net.Http;
using Android.Runtime;
using Java.Interop;
using SelreLix.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using IValueCallback = Android.Webkit.IValueCallback;
using WebChromeClient = Android.Webkit.WebChromeClient;
using WebView = Android.Webkit.WebView;
using Android.Content.PM;
using Xamarin.Essentials;

namespace SelreLix.Droid.Controls
{
    public class HybridWebViewClient : WebViewClient
    {
        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            handler.Cancel();
        }
    }
}
