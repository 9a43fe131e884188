/*
 * Runs a popup that acts on a DynamicNavigationParameters passed under the Info key. A click opens
 * the target either as a web page, with {UUID} in the URL replaced by the user's UUID, or as a
 * scheme navigation. It then reports to EvveVoAPI.CallPopupMethod with Level and closes the popup.
 * Cancel reports with 0 and closes, and Close only goes back.
 */
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.User;
using SelreLix.Core.Navigation;
using SelreLix.Core.Commands;
using System;
using System.Windows.Input;


namespace evvevo.ViewModels
{
    public class PopupPageViewModel : ViewModelBase
    {
        private double level;
        public double Level
        {
            get { return level; }
            set { SetProperty(ref level, value); }
        }

        private DynamicNavigationParameters info;

        public ICommand CloseCommand { get; }
        public ICommand ClickCommand { get; }
        public ICommand CancelCommand { get; }

        public PopupPageViewModel(IAppNavigationService navigationService)
            : base(navigationService)
        {
            // Level starts at 1 and is the value reported on a click, while cancel always reports
            // 0 whatever Level holds.
            Level = 1;
            CloseCommand = new LockDelegateCommand(() => NavigationService.GoBackAsync());
            ClickCommand = new LockDelegateCommand(async () =>
            {
                if (info != null)
                {
                    // Types other than Web and Scheme open nothing, but they still reach the
                    // report and the go-back below.
                    switch ((DynamicPageType)info.type)
                    {
                        case DynamicPageType.Web:
                            {
                                var uuidTag = "{UUID}";
                                if (info.url.Contains(uuidTag))
                                {
                                    // The replacement is written back into info.url, so on a
                                    // second click the tag is already gone and the URL is used as
                                    // it is.
                                    info.url = info.url.Replace(uuidTag,
                                        UserController.Instance.UserUUID);
                                }

                                await NavigationService.NavigateAsync("WebViewPage", new AppNavigationParameters
                                {
                                    {"Title", info.title},
                                    {"Source", info.url}
                                });
                            }
                            break;

                        case DynamicPageType.Scheme:
                            {
                                // For Scheme the url is passed straight to NavigateAsync as the
                                // navigation target.
                                await NavigationService.NavigateAsync(info.url);
                            }
                            break;
                    }

                    // The report comes after the target page is opened, with the method name taken
                    // from info and the current Level.
                    await SolsaTor.HC.EvveVo.EvveVoAPI.Instance.CallPopupMethod(info.method, Level);

                    await NavigationService.GoBackAsync();
                }
            });

            CancelCommand = new LockDelegateCommand(async () =>
            {
                if (info != null)
                {
                    await SolsaTor.HC.EvveVo.EvveVoAPI.Instance.CallPopupMethod(info.method, 0);
                    await NavigationService.GoBackAsync();
                }
            });
        }

        public override void OnNavigatedTo(AppNavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Info must be supplied for the click and cancel commands to do anything, since both
            // check info for null first.
            parameters.TryGetValue<DynamicNavigationParameters>("Info", out info);
        }
    }
}
