/*
 * View model for a web page: Title and Source come from the navigation parameters on
 * initialization, and InvokeActionCommand navigates back without parameters.
 */
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using System.Windows.Input;

namespace SolsaTor.Core.Common.ViewModels
{
    public class WebViewModelBase : ViewModelBase
    {
        private string source;
        public string Source
        {
            get => source;
            set => SetProperty(ref source, value);
        }

        /// <summary>
        /// 页面关闭命令
        /// </summary>
        public ICommand InvokeActionCommand { get; }

        public WebViewModelBase(IAppNavigationService navigationService) : base(navigationService)
        {
            InvokeActionCommand = new LockDelegateCommand(() => navigationService.GoBackAsync());
        }

        public override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);
            // 标题
            if (parameters.ContainsKey(nameof(Title)))
                Title = parameters.GetValue<string>(nameof(Title));
            // 源
            if (parameters.ContainsKey(nameof(Source)))
            {
                Source = parameters.GetValue<string>(nameof(Source));
            }
        }
    }
}
