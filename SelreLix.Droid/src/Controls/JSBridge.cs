/*
 * An object exposed to page script that forwards each invokeAction(parameter) call to the
 * HybridWebView currently attached to its renderer.
 */
using Android.Webkit;
using SelreLix.Xamarin.Controls;
using Java.Lang;
using Java.Interop;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SelreLix.Droid.Controls
{
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so the object registered with the WebView does not keep the renderer alive.
        /// </summary>
        private readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;
        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        /// <summary>
        /// These attributes make the method callable from script as jsBridge.invokeAction. WebView
        /// invokes it on a background thread, not the UI thread.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string parameter)
        {
            HybridWebViewRenderer hybridRenderer;

            // If the renderer has been collected or its element is not a HybridWebView, the call
            // is dropped.
            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                var hybridWebView = hybridRenderer.Element as HybridWebView;
                if (hybridWebView != null)
                {
                    hybridWebView.InvokeAction(parameter);
                }
            }
        }
    }
}
