/*
 * Wraps a C# action as a WebView value callback and passes it each received value as text.
 */
using Android.Webkit;
using Java.Lang;
using System;

namespace SelreLix.Droid.Controls
{
    class JavascriptCallback : Java.Lang.Object, IValueCallback
    {
        private Action<string> _callback;
        public JavascriptCallback(Action<string> callback)
        {
            _callback = callback;
        }

        public void OnReceiveValue(Java.Lang.Object value)
        {
            // Convert.ToString turns a null value into an empty string, so the action never
            // receives null.
            _callback?.Invoke(Convert.ToString(value));
        }
    }
}
