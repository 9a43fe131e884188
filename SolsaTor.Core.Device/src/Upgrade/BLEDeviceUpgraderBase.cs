/*
 * Sends a firmware package over Bluetooth in 20-byte chunks, then waits for the device to report
 * the result. The package is first wrapped by the device encoder. Progress is updated after each
 * full chunk, and a shorter final chunk carries the remainder. The wait polls once per second
 * until DataReceived stores a decoded upgrade reply or TimeOut elapses, and the outcome is then
 * raised as UpgradeCompleted.
 */
using BRARENEX.Device.Base.Codec;
using BRARENEX.Device.Base.Data;
using SelreLix.Core.IO;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using DataReceivedEventArgs = SelreLix.Core.IO.DataReceivedEventArgs;

namespace SolsaTor.Core.Device.Upgrade
{
    public abstract class BLEDeviceUpgraderBase : DeviceUpgraderBase
    {
        private string _errMessage;
        private DecodeUpgradeData _updateData;

        protected override async Task SendPackAsync(byte[] bytes)
        {
            // Clearing the previous reply makes sure the wait below only ends on a reply to this
            // send.
            _updateData = null;
            _errMessage = string.Empty;

            DeviceDataEncoder dataEncoder = new DeviceDataEncoder();
            var data = new EncodeUpgradeData
            {
                Pack = bytes
            };
            bytes = dataEncoder.EncodeToByte(data);

            int splitPackageLength = 20;
            byte[] upgradeBytes = new byte[splitPackageLength];
            int index = 0;
            // Only full chunks are sent here. For 45 bytes, index takes the values 0 and 20
            // (progress 20/45, then 40/45), and the loop stops at 40.
            for (index = 0; index < bytes.Length - splitPackageLength + 1; index += splitPackageLength)
            {

                Array.Copy(bytes, index, upgradeBytes, 0, upgradeBytes.Length);
                await dataProducer.Send(new SplitUpgradePack
                {
                    Pack = upgradeBytes
                });
                if (SendPackInterval > 0)
                    await Task.Delay(SendPackInterval);
                SendPackPercent = (index + splitPackageLength) / (double)bytes.Length;
            }
            // Sends the remaining tail, 5 bytes in the 45-byte example. For 40 bytes no tail is
            // left; with fewer than 20 bytes, the whole package goes out here.
            if (index < bytes.Length)
            {
                upgradeBytes = new byte[bytes.Length - index];
                Array.Copy(bytes, index, upgradeBytes, 0, upgradeBytes.Length);
                await dataProducer.Send(new SplitUpgradePack
                {
                    Pack = upgradeBytes
                });
            }
            SendPackPercent = 1;

            //等待结果
            var watch = new Stopwatch();
            int step = 1000;
            await Task.Run(async () =>
            {
                watch.Restart();
                // Polls every 1000 ms, taking 1000 off RemainingTime each time. With the default
                // 60000 ms timeout that is about 60 checks.
                while (watch.ElapsedMilliseconds <= TimeOut && _updateData == null)
                {
                    await Task.Delay(step);
                    RemainingTime -= step;
                }
                watch.Stop();
            });

            if (_updateData == null)
                _errMessage = "获取不到固件升级结果，请稍后再试";
            else if (!_updateData.IsSucceed)
                _errMessage = "升级固件失败，请重新升级";
            else
                _errMessage = string.Empty;

            OnUpgradeCompleted(new UpgradeCompletedEventArgs
            {
                Succeed = string.IsNullOrEmpty(_errMessage),
                Error = _errMessage
            });
        }

        protected override void DataProducer_DataReceived(object sender, DataReceivedEventArgs e)
        {
            base.DataProducer_DataReceived(sender, e);
            // Any other decoded data is ignored. A reply of this type ends the wait in
            // SendPackAsync.
            if (e.Data is DecodeUpgradeData data)
            {
                _updateData = data;
            }
        }
    }
}
