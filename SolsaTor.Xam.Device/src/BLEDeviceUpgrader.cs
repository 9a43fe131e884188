/*
 * Supplies the BLE parts that BLEDeviceUpgraderBase needs. Its producer uses the same device
 * decoder and encoder as the binder. Its Bluetooth check works like the binder's and returns an
 * empty string on success.
 */
using BRARENEX.Device.Base.Codec;
using SolsaTor.Core.Device.Upgrade;
using SelreLix.Core.Codec;
using SelreLix.Core.IO;
using SelreLix.Core.Services;
using SelreLix.IO.Xamarin.BLE;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolsaTor.Xam.Device
{
    public class BLEDeviceUpgrader : BLEDeviceUpgraderBase
    {
        protected override IDataProducer CreateDataProducer()
        {
            // Unlike the binder, this uses the inherited endPoint field rather than a parameter,
            // so that field must already hold the target device, and it turns AutoReconnect off.
            return new BLEDataProducer(endPoint, new DeviceDataDecoder(), new DeviceDataEncoder()) { AutoReconnect = false };
        }

        protected override async Task<string> CheckPermissionsAsync()
        {
            var bluetoothService = DependencyService.Get<IBluetoothService>();
            if (!bluetoothService.IsEnabled)
                return "蓝牙不可用，无法搜索设备";
            bool openSucceed = true;
            if (!bluetoothService.IsOpen)
            {
                openSucceed = await bluetoothService.OpenAsync();
            }
            if (openSucceed)
                openSucceed = await bluetoothService.RequestPermissions();
            // A failed permission request or an adapter still closed after opening gives the same
            // message.
            if (!openSucceed || !bluetoothService.IsOpen)
                return "打开蓝牙失败，无法搜索到设备";

            return string.Empty;
        }
    }
}
