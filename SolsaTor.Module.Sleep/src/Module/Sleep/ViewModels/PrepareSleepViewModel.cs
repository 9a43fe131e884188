/*
 * Gates the start of sleep monitoring. The command first requires a bracelet or mattress
 * controller from the device manager, then a configured wake time. If a check fails, it shows a
 * snackbar and, when the snackbar returns true, navigates to the page for the missing item. Only
 * after both checks pass does it navigate to the sleep page.
 */
using System;
using SelreLix.Core.Commands;
using SelreLix.Core.Navigation;
using SelreLix.Core.Services;
using SolsaTor.Core.Common.ViewModels;
using SolsaTor.Core.Device;
using SolsaTor.Module.Sleep.Configuration;
using SolsaTor.Module.Sleep.Views;
using Prism.Navigation;

namespace SolsaTor.Module.Sleep.ViewModels
{
    public class PrepareSleepViewModel : ViewModelBase
    {
        /// <summary>
        /// The shared configuration singleton, which supplies the wake time checked by the command.
        /// </summary>
        public SleepConfigurationManager Configuration { get; } = SleepConfigurationManager.Instance;

        public System.Windows.Input.ICommand StartSleepCommand { get; }

        public PrepareSleepViewModel(IAppNavigationService navigationService, IDialogService dialogService) : base(navigationService)
        {
            StartSleepCommand = new LockDelegateCommand(async () =>
            {
                //没有选中的设备
                if (DeviceManager.Instance.Get(DeviceType.BraceletController, true) == null &&
                    DeviceManager.Instance.Get(DeviceType.MattressController, true) == null)
                {
                    var result = await dialogService.SnackbarAsync("请先绑定设备并启用!", "现在就去");
                    if (result)
                    {
                        await navigationService.NavigateAsync("MyDevicePage");
                    }
                    // Returning here keeps monitoring from starting even after the user is sent to
                    // the device page.
                    return;
                }
                // An AwakeTime of -1 blocks monitoring and offers the sleep settings page instead.
                if (Configuration.AwakeTime == -1)
                {
                    var result = await dialogService.SnackbarAsync("请先设置起床时间", "现在就去");
                    if (result)
                    {
                        await navigationService.NavigateAsync("SleepSettingsPage");
                    }
                    return;
                }
                //开始监测
                await navigationService.NavigateAsync("SleepPage");

            });
        }
    }
}
