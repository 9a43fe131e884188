/*
 * Checks that the custom Xamarin.Forms controls get their Android renderers on the Phone host, and
 * that the renderers apply the controls' settings. The HybridWebView test calls the native view's
 * JavaScript interface directly, in place of a page script, and expects the payload to reach
 * ActionCommand unchanged.
 */
using Android.Views;
using SelreLix.Droid.Controls;
using SelreLix.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Droid.Tests
{
    public class ControlTests
    {
        public ControlTests()
        {
            // xUnit creates a new instance for each test, so Forms is initialized before every
            // renderer lookup.
            Forms.Init(new Android.App.Activity(), null);
        }

        [Fact]
        public void HybridWebView_PageCallsIntoTheAppThroughItsScriptBridge()
        {
            string received = null;
            var view = new HybridWebView { JavaScriptEnabled = true, UserAgent = " sleepapp", ActionCommand = new Command<string>(p => received = p) };

            var renderer = Assert.IsType<HybridWebViewRenderer>(Platform.CreateRendererWithContext(view, Phone.Activity));
            // Calls the interface registered under "jsBridge", method "invokeAction", as a script
            // in the page would.
            renderer.Control.InvokeJavascriptInterface("jsBridge", "invokeAction", "{\"action\":\"close\"}");

            Assert.Equal("{\"action\":\"close\"}", received);
            Assert.True(renderer.Control.Settings.JavaScriptEnabled);
            // Only the end of the string is checked, so the control's value may follow other text
            // in the agent string.
            Assert.EndsWith(" sleepapp", renderer.Control.Settings.UserAgentString);
            Assert.IsType<JSWebChromeClient>(renderer.Control.WebChromeClient);
        }

        [Fact]
        public void BorderlessEntry_GetsItsBorderlessRenderer()
        {
            var renderer = Assert.IsType<BorderlessEntryRenderer>(Platform.CreateRendererWithContext(new BorderlessEntry(), Phone.Activity));

            Assert.Equal(GravityFlags.CenterVertical, renderer.Control.Gravity);
        }
    }
}
