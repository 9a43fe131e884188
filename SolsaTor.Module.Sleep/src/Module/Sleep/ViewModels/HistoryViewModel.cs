/*
 * Sleep-history view model. It holds a delegate that evaluates a JavaScript string asynchronously
 * and returns the result as a string. It also subscribes to ThemeChangedEvent so that each theme
 * change calls ChangeTheme.
 */
using System;
using SolsaTor.Core.Common.Themes;
using SolsaTor.Core.Common.ViewModels;
using SelreLix.Core.Events;
using SelreLix.Core.Navigation;
using System.Threading.Tasks;
using System.Windows.Input;
using SelreLix.Core.Commands;
using Xamarin.Forms;

namespace SolsaTor.Module.Sleep.ViewModels
{
    /// <summary>
    /// 睡眠记录视图模型
    /// </summary>
    public class HistoryViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so the field is shared by every instance rather than held per page.
        /// </summary>
        private static SubscriptionToken _changeThemeToken;

        private Func<string, Task<string>> _evaluateJavascript;
        /// <summary>
        /// 执行Javascript的委托
        /// </summary>
        public Func<string, Task<string>> EvaluateJavascript
        {
            get => _evaluateJavascript;
            // Set through SetProperty so that bindings see the new delegate.
            set => SetProperty(ref _evaluateJavascript, value);
        }

        /// <summary>
        /// js调用action command
        /// </summary>
        public ICommand InvokeActionCommand { get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="navigationService"></param>
        public HistoryViewModel(
            IAppNavigationService navigationService)
            : base(navigationService)
        {
            // Removes any subscription whose token is stored in the shared field before the
            // constructor subscribes again.
            if (_changeThemeToken != null)
            {
                EventBus.Instance.Unsubscribe(_changeThemeToken);
                _changeThemeToken = null;
            }

            EventBus.Instance.Subscribe<ThemeChangedEvent>(e =>
            {
                ChangeTheme();
            });
        }

        internal async void ChangeTheme()
        {
        }
    }
}
