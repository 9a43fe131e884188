/*
 * Drives the device screens as a user would on the shared Phone. The tests open the device list,
 * choose a device type, scan for and bind Bluetooth devices and a Wi-Fi box, and rename, upgrade
 * and unbind a device. Devices built from sample files are registered so the scan can find them,
 * and each test unregisters them in finally so later tests do not find them. Devices the app
 * already knows are put into DeviceManager through Store, and the ScreenTest constructor empties
 * DeviceManager before each test. Results are checked in the view models, DeviceManager, the
 * settings file and the backend's state file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Hosting;
using DeviceStandIn;
using SelreLix.Core.Configuration;
using SelreLix.Core.IO.BLE;
using SelreLix.Core.IO.Wifi;
using SolsaTor.Core.Device;
using SolsaTor.Module.Device.ViewModels;
using SolsaTor.Module.Device.Views;
using XF.Material.Forms.UI.Dialogs;
using Xunit;

namespace DeviceModule.Tests
{
    public class DeviceTests : ScreenTest
    {
        public DeviceTests(Phone phone) : base(phone)
        {
        }

        [Fact]
        public async Task AddingADevice_OffersTheAppsTwoProducts_AndScansForTheChosenKindOnly()
        {
            // A band and a mattress are both registered, so finding only the band shows that the
            // scan is limited to the chosen type.
            var band = new BandDevice(Phone.Sample("band.csv"));
            var mattress = new MattressDevice(Phone.Sample("mattress.csv"));
            band.Register();
            mattress.Register();
            try
            {
                var myDevices = await OpenMyDevicesAsync();
                myDevices.AddDeviceCommand.Execute(null);
                var types = ViewModel<DeviceTypePageViewModel>(await WaitForPageAsync<DeviceTypePage>());
                // The type page splits the offered types into bracelet, mattress and Wi-Fi
                // collections. Here there is one bracelet type, one mattress type and no Wi-Fi
                // type.
                Assert.Equal(new[] { DeviceType.Bracelet }, types.BraceletDeviceCollection);
                Assert.Equal(new[] { DeviceType.Mattress }, types.MattressDeviceCollection);
                Assert.Empty(types.WifiDeviceCollection);

                types.SelectDeviceTypeCommand.Execute(DeviceType.Bracelet);

                var bind = ViewModel<BindBLEDevicePageViewModel>(await WaitForPageAsync<BindBLEDevicePage>());
                Assert.Equal(DeviceType.Bracelet, bind.DeviceType);
                // Scanning runs in the background, so the test polls until a device appears and
                // then checks that it is the only one and is the band.
                await WaitUntilAsync(() => bind.DeviceBinder.DeviceCollection.Count > 0, "a device found");
                Assert.Equal(band.Name, Assert.Single(bind.DeviceBinder.DeviceCollection).Name);
                // Going back is expected to stop the scan, and IsScanning is polled after the type
                // page shows again.
                bind.GoBackCommand.Execute(null);
                await WaitForPageAsync<DeviceTypePage>();
                await WaitUntilAsync(() => !bind.DeviceBinder.IsScanning, "the scan stopped");
            }
            finally
            {
                band.Unregister();
                mattress.Unregister();
            }
        }

        [Fact]
        public async Task BindsAFoundMattressAtTheBackend_UsesItsVoucher_AndDisablesTheOtherRealTimeDevice()
        {
            var mattress = new MattressDevice(Phone.Sample("mattress.csv"));
            mattress.Register();
            // An enabled bracelet that is already bound; after the mattress is bound, the test
            // expects it to be disabled.
            var bracelet = new DeviceInfo { UUID = "BAND0001", DeviceType = DeviceType.Bracelet, DeviceName = "HCESMBB-0002", IsEnabled = true, EndPoint = new BLEEndPoint { Name = "HCESMBB-0002", MacAddress = "C8:47:8C:00:00:02" } };
            // Set places it in DeviceManager directly, without going through the bind page.
            DeviceManager.Instance.Set(bracelet);
            try
            {
                var myDevices = await OpenMyDevicesAsync();
                myDevices.AddDeviceCommand.Execute(null);
                ViewModel<DeviceTypePageViewModel>(await WaitForPageAsync<DeviceTypePage>()).SelectDeviceTypeCommand.Execute(DeviceType.Mattress);
                var bind = ViewModel<BindBLEDevicePageViewModel>(await WaitForPageAsync<BindBLEDevicePage>());
                await WaitUntilAsync(() => bind.DeviceBinder.DeviceCollection.Count > 0, "the mattress found");

                // Binding asks two questions in turn: a firmware offer, which is dismissed, then a
                // voucher prompt, which is confirmed. The backend state below shows the coupon as
                // used.
                bind.BindDeviceCommand.Execute(bind.DeviceBinder.DeviceCollection.Single());
                (await WaitForDialogAsync<MaterialAlertDialog>("发现新固件2.0")).Dismiss();
                (await WaitForDialogAsync<MaterialAlertDialog>("体验券")).Confirm();

                // ScreenTest records the success snackbar and closes it, after which the app
                // returns to the device list.
                await WaitForSnackbarAsync("添加设备成功");
                await WaitForPageAsync<MyDevicePage>();
                // Two entries: the bracelet set before the test and the newly bound mattress.
                await WaitUntilAsync(() => myDevices.DeviceCollection.Count == 2, "the mattress listed");
                var added = myDevices.DeviceCollection.Single(d => d.DeviceType == DeviceType.Mattress);
                // The mattress is saved under its device id in hex, with the version the device
                // reports, and DeviceManager returns that same object.
                Assert.Equal(Convert.ToHexString(mattress.DeviceId), added.UUID);
                Assert.Equal("1.0.0", added.CurrentVersion);
                Assert.True(added.IsEnabled);
                Assert.Same(added, DeviceManager.Instance.Get(added.UUID));
                Assert.False(DeviceManager.Instance.Get("BAND0001").IsEnabled);
                // The backend's state file shows the bind recorded with the device's address and
                // the voucher used.
                var stored = Phone.BackendState().GetProperty("devices").EnumerateArray().Single(d => d.GetProperty("id").GetString() == added.UUID);
                Assert.Equal(mattress.Address, stored.GetProperty("mac").GetString());
                Assert.True(stored.GetProperty("coupon_used").GetBoolean());
            }
            finally
            {
                mattress.Unregister();
            }
        }

        [Fact]
        public async Task BindingAMattressAlreadyAdded_IsRefused()
        {
            var mattress = new MattressDevice(Phone.Sample("mattress.csv"));
            mattress.Register();
            // Stores the mattress under the id the bind page would give it, so binding it again
            // meets an existing entry.
            Store(mattress, Convert.ToHexString(mattress.DeviceId));
            try
            {
                var myDevices = await OpenMyDevicesAsync();
                myDevices.AddDeviceCommand.Execute(null);
                ViewModel<DeviceTypePageViewModel>(await WaitForPageAsync<DeviceTypePage>()).SelectDeviceTypeCommand.Execute(DeviceType.Mattress);
                var bind = ViewModel<BindBLEDevicePageViewModel>(await WaitForPageAsync<BindBLEDevicePage>());
                await WaitUntilAsync(() => bind.DeviceBinder.DeviceCollection.Count > 0, "the mattress found");

                bind.BindDeviceCommand.Execute(bind.DeviceBinder.DeviceCollection.Single());

                // After the refusal, the bind page stays open and DeviceManager still holds only
                // the stored entry.
                await WaitForSnackbarAsync("添加设备失败: 已添加过此设备");
                Assert.IsType<BindBLEDevicePage>(CurrentPage);
                Assert.Single(DeviceManager.Instance.GetAll());
            }
            finally
            {
                mattress.Unregister();
            }
        }

        [Fact]
        public async Task SetsTheWifiBoxsNetwork_AndKeepsTheBoxWithIt()
        {
            // Adds a network to the host's Wi-Fi list, and the box is given the same network name
            // and password so it can join.
            AndroidHost.AddWifiNetwork("home", "c8:3a:35:00:00:01", 2437, -50);
            var box = new WifiBoxDevice();
            box.Networks["home"] = "secret88";
            box.Register();
            try
            {
                // An app that offers only the Wi-Fi box goes from "add device" straight into its setup.
                var myDevicePage = await StartAsync<MyDevicePage>("NavigationPage/MyDevicePage");
                SolsaTor.Module.Device.Logic.DeviceModuleBase.Init(DeviceType.Wifi);
                ViewModel<MyDevicePageViewModel>(myDevicePage).AddDeviceCommand.Execute(null);
                var reset = await WaitForPageAsync<ConfirmResetDevicePage>();
                ViewModel<ConfirmResetDevicePageViewModel>(reset).NavigateCommand.Execute("SetWifiInfoPage");
                var network = ViewModel<SetWifiInfoPageViewModel>(await WaitForPageAsync<SetWifiInfoPage>());
                // The SSID is filled in asynchronously, so the test waits for it before typing the
                // password.
                await WaitUntilAsync(() => network.SSID == "home", "the network found");
                network.Password = "secret88";
                network.NextStepCommand.Execute(null);
                var pairing = ViewModel<SetWifiDevicePageViewModel>(await WaitForPageAsync<SetWifiDevicePage>());
                pairing.SelectDeviceTypeCommand.Execute(DeviceType.Mattress);
                pairing.NextStepCommand.Execute(null);
                var bind = ViewModel<BindWifiDevicePageViewModel>(await WaitForPageAsync<BindWifiDevicePage>());
                await WaitUntilAsync(() => bind.DeviceBinder.DeviceCollection.Count > 0, "the box found");

                bind.BindDeviceCommand.Execute(bind.DeviceBinder.DeviceCollection.Single());

                await WaitForSnackbarAsync("添加设备成功");
                var myDevices = ViewModel<MyDevicePageViewModel>(await WaitForPageAsync<MyDevicePage>());
                await WaitUntilAsync(() => myDevices.DeviceCollection.Count == 1, "the box listed");
                Assert.Equal("home", box.JoinedNetwork);
                var server = new Uri(SolsaTor.Core.Web.RestAPIHelper.URI_HTTPS).Authority;
                // The first six configuration entries the box received: two empty ones, the SSID
                // and password, the host part of RestAPIHelper.URI_HTTPS, then 9886.
                Assert.Equal(new[] { "", "", "home", "secret88", server, "9886" }, box.Configuration.Take(6));
                var saved = Assert.Single(myDevices.DeviceCollection);
                Assert.Equal(DeviceType.TV, saved.DeviceType);
                // The box is saved under its address, with a Wi-Fi end point that names the joined
                // network.
                Assert.Equal(box.Address, saved.UUID);
                Assert.Equal("home", Assert.IsType<WifiEndPoint>(saved.EndPoint).SSID);
            }
            finally
            {
                // Both the box and the host network are removed, so later tests scan an empty
                // Wi-Fi list.
                box.Unregister();
                AndroidHost.RemoveWifiNetwork("c8:3a:35:00:00:01");
            }
        }

        [Fact]
        public async Task ListsMyDevices_WithTheFirmwareTheServerOffersForTheMattress()
        {
            // The mattress is only stored, not registered, so the list and the server's firmware
            // answer are checked with no device in range.
            var mattress = Store(new MattressDevice(Phone.Sample("mattress.csv")), "M0001");

            var myDevices = await OpenMyDevicesAsync();

            Assert.Equal(new[] { "HCESHMB-0001" }, myDevices.DeviceCollection.Select(d => d.DeviceName));
            // LatestVersion comes from the server's firmware check, while CurrentVersion stays the
            // version stored from the device.
            Assert.Equal("2.0", mattress.LatestVersion);
            Assert.Equal("1.0.0", mattress.CurrentVersion);
        }

        [Fact]
        public async Task RenamesADevice_AndSavesTheNameOnGoingBack()
        {
            var mattress = Store(new MattressDevice(Phone.Sample("mattress.csv")), "M0001");
            var details = await OpenDetailsAsync(mattress);

            details.ChangeDeviceNameCommand.Execute(null);
            var input = await WaitForDialogAsync<MaterialInputDialog>("设备名称");
            // Sets InputText directly as typed text; confirming applies it to the stored device
            // info, which the test then polls.
            input.InputText = "卧室";
            input.Confirm();
            await WaitUntilAsync(() => mattress.DeviceName == "卧室", "the new name");
            // The new name is expected in the settings file once the app is back on the list, so
            // the file is read only after that page shows.
            details.GoBackCommand.Execute(null);

            await WaitForPageAsync<MyDevicePage>();
            // A fresh FileConfigurationManager on the same file reads what was written to disk
            // under the DeviceDic key.
            var saved = new FileConfigurationManager(Path.Combine(Phone.DataDirectory, "Settings.json")).Get("DeviceDic", "");
            Assert.Contains("卧室", saved);
        }

        [Fact]
        public async Task ChecksForFirmware_AndUpgradesTheMattress()
        {
            var device = new MattressDevice(Phone.Sample("mattress.csv"));
            device.Register();
            try
            {
                var mattress = Store(device, "M0001");
                var details = await OpenDetailsAsync(mattress);
                // The mattress is both registered and stored here, and the details page is
                // expected to allow a firmware check.
                Assert.True(details.CanCheckUpdate);

                // Confirming the offered 2.0 image starts the upgrade; the success snackbar and
                // the new CurrentVersion mark its end.
                details.CheckUpdateCommand.Execute(null);
                (await WaitForDialogAsync<MaterialAlertDialog>("发现新固件2.0")).Confirm();

                await WaitForSnackbarAsync("固件升级成功");
                await WaitUntilAsync(() => mattress.CurrentVersion == "2.0", "the new version");
                // The image the backend serves reached the device whole, its CRC holding, and the
                // device now reports the version it carries.
                Assert.NotNull(device.Firmware);
                Assert.Equal("2.0", device.Version);
                Assert.Equal("2.0", mattress.LatestVersion);
            }
            finally
            {
                device.Unregister();
            }
        }

        [Fact]
        public async Task UnbindsADevice_OnConfirm()
        {
            var mattress = Store(new MattressDevice(Phone.Sample("mattress.csv")), "M0001");
            var details = await OpenDetailsAsync(mattress);

            // Unbinding asks for confirmation first. On confirm, the app returns to the list and
            // the device is gone from both the list and DeviceManager.
            details.UnbindDeviceCommand.Execute(null);
            (await WaitForDialogAsync<MaterialAlertDialog>("是否要删除此设备?")).Confirm();

            var myDevices = ViewModel<MyDevicePageViewModel>(await WaitForPageAsync<MyDevicePage>());
            await WaitUntilAsync(() => myDevices.DeviceCollection.Count == 0, "the device taken off the list");
            Assert.Null(DeviceManager.Instance.Get("M0001"));
        }

        /// <summary>A mattress bound before, as the bind page stores it.</summary>
        private static DeviceInfo Store(MattressDevice device, string uuid)
        {
            // Builds the entry with one notify and one write characteristic of the mattress's BLE
            // services and fills its name, address and version from the sample device.
            var info = new DeviceInfo
            {
                UUID = uuid,
                DeviceType = DeviceType.Mattress,
                DeviceName = device.Name,
                CurrentVersion = device.Version,
                IsEnabled = true,
                EndPoint = new BLEEndPoint
                {
                    Name = device.Name,
                    MacAddress = device.Address,
                    NotifyCharacteristicEndPoint = new List<CharacteristicEndPoint> { new CharacteristicEndPoint { ServiceGuid = new Guid("0000ffe0-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = new Guid("0000ffe4-0000-1000-8000-00805f9b34fb") } },
                    WriteCharacteristicEndPoint = new List<CharacteristicEndPoint> { new CharacteristicEndPoint { ServiceGuid = new Guid("0000ffe5-0000-1000-8000-00805f9b34fb"), CharacteristicGuid = new Guid("0000ffe9-0000-1000-8000-00805f9b34fb") } },
                },
            };
            // The tests keep the returned object and poll its fields as the app changes them.
            DeviceManager.Instance.Set(info);
            return info;
        }

        /// <summary>
        /// Opens the device list and waits, as the user sees it, until the firmware check of each
        /// mattress has come back (a late one would store its mattress again).
        /// </summary>
        private async Task<MyDevicePageViewModel> OpenMyDevicesAsync()
        {
            var myDevices = ViewModel<MyDevicePageViewModel>(await StartAsync<MyDevicePage>("NavigationPage/MyDevicePage"));
            // Takes the mattresses listed at the start. The wait below ends once each has a
            // LatestVersion, and at once when there are none.
            var mattresses = myDevices.DeviceCollection.Where(d => d.DeviceType == DeviceType.Mattress).ToList();
            await WaitUntilAsync(() => mattresses.All(m => m.LatestVersion != null), "the firmware check");
            return myDevices;
        }

        /// <summary>Opens the device list and taps the device.</summary>
        private async Task<DeviceDetailsPageViewModel> OpenDetailsAsync(DeviceInfo device)
        {
            var myDevices = await OpenMyDevicesAsync();
            // Selecting the device opens its details page, and the tests then drive that page's
            // view model.
            myDevices.SelectDeviceCommand.Execute(device);
            return ViewModel<DeviceDetailsPageViewModel>(await WaitForPageAsync<DeviceDetailsPage>());
        }
    }
}
