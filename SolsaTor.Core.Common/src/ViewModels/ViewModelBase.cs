/*
 * Base view model giving pages a bindable title, the navigation service, and two commands: one
 * goes back, the other navigates by page name. The virtual hooks are empty defaults for the
 * navigation and app lifecycle that subclasses override. CanNavigate allows every navigation
 * unless it is overridden.
 */
using System.Diagnostics;
using SelreLix.Core.Commands;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Navigation;
using SolsaTor.Core.Common.Themes;


namespace SolsaTor.Core.Common.ViewModels
{
    public class ViewModelBase : NotifyPropertyChanged
    {
        private string title;
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        /// <summary>
        /// Exposed for subclasses, although both commands capture the constructor argument
        /// directly.
        /// </summary>
        public IAppNavigationService NavigationService { get; }

        public System.Windows.Input.ICommand GoBackCommand { get; }

        public System.Windows.Input.ICommand NavigateCommand { get; }

        public ViewModelBase(IAppNavigationService navigationService)
        {
            NavigationService = navigationService;
            // The command parameter is handed to the previous page under the key BackObject. Any
            // exception from going back is caught and written to the trace output, so the command
            // itself does not fail.
            GoBackCommand = new LockDelegateCommand<object>(async (obj) =>
            {
                try
                {
                    var parameters = new AppNavigationParameters();
                    parameters.Add("BackObject", obj);
                    await navigationService.GoBackAsync(parameters);
                }
                catch (System.Exception ex)
                {
                    Trace.WriteLine($"Call GoBackCommand failed. Message: {ex.Message}, StackTrace: {ex.StackTrace}");
                }
            });

            // The navigation task is returned without a catch, and ToString is called on the
            // parameter, so a non-null page name must be given as the command parameter.
            NavigateCommand = new LockDelegateCommand<object>((name) =>
            {
                return navigationService.NavigateAsync(name.ToString());
            });
        }

        /// <summary>
        /// ViewModel开始构造时触发，此时不允许对View做任何操作
        /// </summary>
        /// <param name="parameters"></param>
        public virtual void OnInitialized(AppNavigationParameters parameters)
        {
        }

        /// <summary>
        /// 导航到本页时触发
        /// </summary>
        /// <param name="parameters"></param>
        public virtual void OnNavigatedTo(AppNavigationParameters parameters)
        {
        }

        /// <summary>
        /// 一方面参数验证，一方面判断是否可以继续导航
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public virtual bool CanNavigate(AppNavigationParameters parameters) => true;

        /// <summary>
        /// 从本页离开前往其他页时触发
        /// </summary>
        /// <param name="parameters"></param>
        public virtual void OnNavigatedFrom(AppNavigationParameters parameters)
        {
        }

        /// <summary>
        /// app进入后台时触发
        /// </summary>
        public virtual void OnSleep()
        {
        }

        /// <summary>
        /// app恢复前台时触发
        /// </summary>
        public virtual void OnResume()
        {
        }
    }
}
