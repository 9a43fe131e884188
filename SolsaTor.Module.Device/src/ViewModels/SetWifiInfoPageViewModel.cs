/*
 * First step of Wi-Fi box setup: it lists SSIDs from Get24GScanResults, lets the user pick one and
 * enter a password, and packs them into a ConfigData for SetWifiDevicePage. The ConfigData also
 * holds the part of RestAPIHelper.URI_HTTPS after its last slash and a fixed port. The scan runs
 * on initialisation, preselecting the first SSID, and again when the picker finds the list empty;
 * _isBusy blocks the picker while a scan runs.
 */
using BRARENEX.Device.WifiBox;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Web;
using SelreLix.Core;
using SelreLix.Core.Commands;
using SelreLix.Core.Mvvm;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using Prism.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolsaTor.Module.Device.ViewModels
{
    public class SetWifiInfoPageViewModel : ViewModelBase
    {
        private IWifiService _wifiService;

        private List<string> wifiList;
        public List<string> WifiList
        {
            get
            {
                return wifiList;
            }
            set
            {
                SetProperty(ref wifiList, value);
            }
        }

        private string ssid;
        /// <summary>
        /// SSID，即wifi名称。
        /// </summary>
        public string SSID
        {
            get { return ssid; }
            set { SetProperty(ref ssid, value); }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        public ICommand ChooseWiFiCommand { get; }
        public ICommand NextStepCommand { get; }

        readonly WaitActionCompletedToken _token = new WaitActionCompletedToken();

        bool _isBusy = false;
        public SetWifiInfoPageViewModel(
            IAppNavigationService navigationService,
            IWifiService wifiService,
            IDialogService dialogService
            )
            : base(navigationService)
        {
            _wifiService = wifiService;
            ChooseWiFiCommand = new LockDelegateCommand(async () =>
            {
                if (_isBusy)
                    return;

                // An empty list triggers one rescan; if the list is still empty, the user is told.
                if (WifiList == null || WifiList.Count == 0)
                {
                    await RefreshWiFiListAsync();
                }

                if (WifiList == null || WifiList.Count == 0)
                {
                    await dialogService.SnackbarAsync("WiFi列表为空，请连接WiFi后重试");
                }
                else
                {
                    int index = await dialogService.SelectActionAsync(WifiList, "请选择WiFi");
                    // A negative index means no choice was made and leaves SSID unchanged.
                    if (index > -1)
                    {
                        SSID = WifiList[index];
                    }
                }

            });


            // The command is enabled only when SSID and password are both non-empty;
            // ObservesProperty re-checks this whenever either one changes.
            NextStepCommand = new LockDelegateCommand(async () =>
            {
                ConfigData configData = new ConfigData()
                {
                    WifiName = SSID,
                    WifiPwd = Password,
                    SSIPInfo = RestAPIHelper.URI_HTTPS.Remove(0, RestAPIHelper.URI_HTTPS.LastIndexOf("/") + 1),
                    PortInfo = "9886"
                };
                // GetType().Name is "ConfigData" here, which is the key SetWifiDevicePage reads.
                await navigationService.NavigateAsync("SetWifiDevicePage", new AppNavigationParameters() { { configData.GetType().Name, configData } });
            }, () => !string.IsNullOrEmpty(SSID) && !string.IsNullOrEmpty(Password)).ObservesProperty(() => SSID).ObservesProperty(() => Password);
        }

        public async override void OnInitialized(AppNavigationParameters parameters)
        {
            base.OnInitialized(parameters);

            await RefreshWiFiListAsync();
            if (WifiList?.Count > 0)
            {
                SSID = WifiList.First();
            }
        }

        private async Task RefreshWiFiListAsync()
        {
            _isBusy = true;
            var results = await _wifiService.Get24GScanResults();
            // Null or empty results keep the previous list, which starts as null.
            if (results?.Count > 0)
            {
                WifiList = results.Select(w => w.SSID).ToList();
            }
            _isBusy = false;
        }
    }
}
