using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SelreLix.Xamarin.Controls
{
    /// <summary>
    /// A web view whose page can talk to the app: the page's "invokeAction" bridge call runs
    /// <see cref="ActionCommand"/>, and setting <see cref="ExecuteJSMethod"/> runs a JavaScript
    /// function of the page. The platform renderer wires the bridge, the user agent and JavaScript,
    /// loads <see cref="Uri"/> when it changes, and sets <see cref="EvaluateJavascript"/>.
    /// </summary>
    public class HybridWebView : WebView
    {
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(HybridWebView), null);

        public static readonly BindableProperty ActionCommandProperty =
            BindableProperty.Create(nameof(ActionCommand), typeof(ICommand), typeof(HybridWebView), null);

        public static readonly BindableProperty ExecuteJSMethodProperty =
            BindableProperty.Create(nameof(ExecuteJSMethod), typeof(string), typeof(HybridWebView), null,
                propertyChanged: (bindable, oldValue, newValue) => ((HybridWebView)bindable).OnExecuteJSMethodChanged((string)newValue));

        /// <summary>An address the renderer loads as soon as it is set; "" clears the page.</summary>
        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        /// <summary>Run with the page's parameter when the page calls the bridge's invokeAction.</summary>
        public ICommand ActionCommand
        {
            get => (ICommand)GetValue(ActionCommandProperty);
            set => SetValue(ActionCommandProperty, value);
        }

        /// <summary>The name of a JavaScript function of the page; each new name is run once.</summary>
        public string ExecuteJSMethod
        {
            get => (string)GetValue(ExecuteJSMethodProperty);
            set => SetValue(ExecuteJSMethodProperty, value);
        }

        /// <summary>Appended to the platform's user agent, so the page can tell it runs in the app.</summary>
        public string UserAgent { get; set; }

        public bool JavaScriptEnabled { get; set; }

        /// <summary>Runs a script in the page and gives its result; set by the platform renderer.</summary>
        public Func<string, Task<string>> EvaluateJavascript { get; set; }

        /// <summary>Raised for the renderer to run the function named by <see cref="ExecuteJSMethod"/>.</summary>
        public event EventHandler<JSMethodExecutedEventArgs> JSMethodExecuted;

        /// <summary>
        /// Called by the platform's JavaScript bridge, off the main thread: runs
        /// <see cref="ActionCommand"/> with the page's parameter on the main thread.
        /// </summary>
        public void InvokeAction(string parameter)
        {
            global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                var command = ActionCommand;
                if (command != null && command.CanExecute(parameter))
                {
                    command.Execute(parameter);
                }
            });
        }

        private void OnExecuteJSMethodChanged(string jsMethodName)
        {
            if (!string.IsNullOrEmpty(jsMethodName))
            {
                JSMethodExecuted?.Invoke(this, new JSMethodExecutedEventArgs(jsMethodName));
            }
        }
    }
}
