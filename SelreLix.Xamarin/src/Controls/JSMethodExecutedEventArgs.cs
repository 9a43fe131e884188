using System;

namespace SelreLix.Xamarin.Controls
{
    /// <summary>
    /// Asks the web view's platform side to run a JavaScript function of the page, by its name.
    /// </summary>
    public class JSMethodExecutedEventArgs : EventArgs
    {
        public string JSMethodName { get; }

        public JSMethodExecutedEventArgs(string jsMethodName)
        {
            JSMethodName = jsMethodName;
        }
    }
}
