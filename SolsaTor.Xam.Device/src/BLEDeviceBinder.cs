/*
 * Binds to devices over Bluetooth LE by plugging BLE-specific parts into DeviceBinderBase. Before
 * scanning, the Bluetooth check returns an empty string on success or a message for the user. The
 * binder uses a BLE producer manager and builds one producer per endpoint. Manager events are
 * handed back to the base class on the main thread.
 */
using BRARENEX.Device.Base.Codec;
using SolsaTor.Core.Device;
using SelreLix.Core.IO;
using SelreLix.Core.Services;
using SelreLix.IO.Xamarin.BLE;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SolsaTor.Xam.Device
{
    public class BLEDeviceBinder : DeviceBinderBase
    {
        protected override async Task<string> CheckPermissionsAsync()
        {
            var bluetoothService = DependencyService.Get<IBluetoothService>();
            if (!bluetoothService.IsEnabled)
                return "蓝牙不可用，无法搜索设备";
            // Starts true so an adapter that is already open skips OpenAsync and goes straight to
            // the permission request.
            bool openSucceed = true;
            if (!bluetoothService.IsOpen)
                openSucceed = await bluetoothService.OpenAsync();
            if (openSucceed)
                openSucceed = await bluetoothService.RequestPermissions();
            // IsOpen is checked again even after OpenAsync reports success, so an adapter that
            // still isn't open is reported as a failure.
            if (!openSucceed || !bluetoothService.IsOpen)
                return "打开蓝牙失败，无法搜索到设备";

            return string.Empty;
        }

        protected override IDataProducerManager CreateDataProducerManager()
        {
            return new BLEDataProducerManager();
        }

        /// <summary>
        /// The link the binder asks the device's version and ID over, in the device frames the
        /// upgrader also uses.
        /// </summary>
        protected override IDataProducer CreateDataProducer(IEndPoint endPoint)
        {
            return new BLEDataProducer(endPoint, new DeviceDataDecoder(), new DeviceDataEncoder());
        }

        protected override void DataProducerManager_SessionUpdated(object sender, SessionUpdateEventArgs e)
        {
            // BeginInvokeOnMainThread queues the call and returns at once, so DoSessionUpdated
            // runs later on the UI thread, not on the thread that raised the event.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                DoSessionUpdated(e);
            });
        }

        protected override void DataProducerManager_ScanTimeoutElapsed(object sender, EventArgs e)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                DoScanTimeoutElapsed(e);
            });
        }
    }
}
