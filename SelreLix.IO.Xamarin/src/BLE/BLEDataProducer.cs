/*
 * Connecting, discovering and turning on notifications happen one GATT step at a time. Each step
 * arms a fresh completion in the link's callback object, starts the Android call and waits up to
 * StepTimeout for the matching callback. The current BluetoothGatt and its callback are swapped
 * together under a lock, and each open builds a new pair. Events from a pair that is no longer
 * current are ignored, so only a drop of the live link is reported as lost. Send reads that pair
 * once and reports failures through OnExceptionCaught instead of throwing.
 */
using Android.Bluetooth;
using SelreLix.Core.Codec;
using SelreLix.Core.IO;
using SelreLix.Core.IO.BLE;
using System;
using System.Linq;
using System.Threading.Tasks;
using Java.Util;

namespace SelreLix.IO.Xamarin.BLE
{
    /// <summary>
    /// A data producer over a Bluetooth LE link: opening connects to the endpoint's MAC address,
    /// discovers its services and turns on the notifications of its notify characteristics, whose
    /// values come out decoded through DataReceived. Send writes to the first write
    /// characteristic. A link the device drops is opened again while AutoReconnect holds (the
    /// default; a caller that must not reconnect turns it off).
    /// </summary>
    public class BLEDataProducer : DataProducerBase
    {
        /// <summary>
        /// How long each GATT step (connect, discovery, a write) may take.
        /// </summary>
        private static readonly TimeSpan StepTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The standard Client Characteristic Configuration descriptor (0x2902); writing it turns a
        /// characteristic's notifications on at the device.
        /// </summary>
        private static readonly UUID ClientConfiguration = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");

        /// <summary>
        /// Guards _gatt and _callback, which are always set and cleared together.
        /// </summary>
        private readonly object _locker = new object();
        private BluetoothAdapter _adapter;
        private BLEEndPoint _endPoint;
        private BluetoothGatt _gatt;
        private GattCallback _callback;

        public BLEDataProducer(IEndPoint endPoint, IDataDecoder decoder, IDataEncoder encoder) : base(endPoint, decoder, encoder)
        {
            AutoReconnect = true;
            MaxReconnectTime = int.MaxValue;
        }

        protected override void InitializeConnector()
        {
            _adapter = BluetoothAdapter.DefaultAdapter;
        }

        protected override void InitializeEndPoint(IEndPoint endPoint)
        {
            _endPoint = endPoint as BLEEndPoint ?? throw new ArgumentException("a BLEEndPoint is needed", nameof(endPoint));
        }

        protected override async Task<bool> InnerOpen()
        {
            // Drops any earlier link first, so at most one BluetoothGatt is held at a time.
            CloseGatt();
            if (_adapter == null || !_adapter.IsEnabled || string.IsNullOrEmpty(_endPoint.MacAddress)) return false;

            var callback = new GattCallback(this);
            // autoConnect is false, so this is a direct connection attempt over the LE transport,
            // reported to the new callback.
            var gatt = _adapter.GetRemoteDevice(_endPoint.MacAddress).ConnectGatt(Android.App.Application.Context, false, callback, BluetoothTransports.Le);
            lock (_locker)
            {
                _callback = callback;
                _gatt = gatt;
            }

            // Completes false on a disconnect or after 10 seconds with no connection.
            if (!await callback.Wait(callback.Connected))
            {
                CloseGatt();
                return false;
            }
            // The step is armed before DiscoverServices is called, because its callback can arrive
            // on another thread before the await starts.
            var discovered = callback.Expect();
            if (!gatt.DiscoverServices() || !await callback.Wait(discovered))
            {
                CloseGatt();
                return false;
            }

            // A null list means nothing to subscribe to, and the open succeeds after discovery.
            foreach (var endPoint in _endPoint.NotifyCharacteristicEndPoint ?? Enumerable.Empty<CharacteristicEndPoint>())
            {
                var characteristic = Find(gatt, endPoint);
                // A missing characteristic or a refused local subscription fails the whole open
                // and closes the link.
                if (characteristic == null || !gatt.SetCharacteristicNotification(characteristic, true))
                {
                    CloseGatt();
                    return false;
                }

                // The device sends only after its configuration descriptor says so.
                var descriptor = characteristic.GetDescriptor(ClientConfiguration);
                // Without the descriptor the local subscription stays on and the next
                // characteristic is handled.
                if (descriptor == null) continue;
                descriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue.ToArray());
                var written = callback.Expect();
                // Each descriptor write waits for its own callback before the next one starts, so
                // only one write is outstanding.
                if (!gatt.WriteDescriptor(descriptor) || !await callback.Wait(written))
                {
                    CloseGatt();
                    return false;
                }
            }
            return true;
        }

        protected override Task<bool> InnerClose()
        {
            CloseGatt();
            return Task.FromResult(true);
        }

        public override async Task Send(IEncodeData data)
        {
            BluetoothGatt gatt;
            GattCallback callback;
            lock (_locker)
            {
                gatt = _gatt;
                callback = _callback;
            }
            // Only the first write characteristic is ever used.
            var endPoint = _endPoint?.WriteCharacteristicEndPoint?.FirstOrDefault();
            var characteristic = gatt == null || endPoint == null ? null : Find(gatt, endPoint);
            if (characteristic == null)
            {
                OnExceptionCaught(new InvalidOperationException("not connected to a writable characteristic"));
                return;
            }

            characteristic.SetValue(Encode(data));
            var written = callback.Expect();
            // A write the stack refuses, a failed status and no callback within 10 seconds are all
            // reported as a TimeoutException.
            if (!gatt.WriteCharacteristic(characteristic) || !await callback.Wait(written))
                OnExceptionCaught(new TimeoutException("write to " + endPoint.CharacteristicGuid + " failed"));
        }

        private static BluetoothGattCharacteristic Find(BluetoothGatt gatt, CharacteristicEndPoint endPoint)
        {
            // Null when either the service or the characteristic is not on the device; Guids are
            // converted through their string form to Java UUIDs.
            return gatt.GetService(UUID.FromString(endPoint.ServiceGuid.ToString()))?.GetCharacteristic(UUID.FromString(endPoint.CharacteristicGuid.ToString()));
        }

        private void CloseGatt()
        {
            BluetoothGatt gatt;
            lock (_locker)
            {
                // Clearing _callback before disconnecting makes this link's own Disconnected event
                // fail the check in OnLinkLost, so a deliberate close is not reported as a loss. A
                // second call finds null and returns.
                gatt = _gatt;
                _gatt = null;
                _callback = null;
            }
            if (gatt == null) return;
            gatt.Disconnect();
            gatt.Close();
        }

        /// <summary>
        /// The link this callback belongs to dropped without Close.
        /// </summary>
        private void OnLinkLost(GattCallback callback)
        {
            lock (_locker)
            {
                // A callback from a link that was closed or replaced is stale and changes nothing.
                if (_callback != callback) return;
            }
            CloseGatt();
            OnConnectionLost();
        }

        /// <summary>
        /// Receives one link's GATT events: completes the step InnerOpen or Send waits for and
        /// passes notified values on.
        /// </summary>
        private class GattCallback : BluetoothGattCallback
        {
            private readonly BLEDataProducer _producer;
            /// <summary>
            /// Completes once per link; later state changes are ignored by TrySetResult.
            /// </summary>
            private readonly TaskCompletionSource<bool> _connected = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            private TaskCompletionSource<bool> _step;
            /// <summary>
            /// Set only after a successful connect, so a failed first connect fails Connected
            /// without being reported as a lost link.
            /// </summary>
            private bool _opened;

            public GattCallback(BLEDataProducer producer)
            {
                _producer = producer;
            }

            public Task<bool> Connected => _connected.Task;

            /// <summary>
            /// Starts waiting for the next step's result.
            /// </summary>
            public Task<bool> Expect()
            {
                var step = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                _step = step;
                return step.Task;
            }

            public async Task<bool> Wait(Task<bool> step)
            {
                // True only when the step finishes first with true; a failed status gives false at
                // once, and silence gives false after 10 seconds.
                return await Task.WhenAny(step, Task.Delay(StepTimeout)) == step && step.Result;
            }

            public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
            {
                if (newState == ProfileState.Connected && status == GattStatus.Success)
                {
                    _opened = true;
                    _connected.TrySetResult(true);
                }
                else if (newState == ProfileState.Disconnected)
                {
                    _connected.TrySetResult(false);
                    // Failing the pending step lets a waiting write or discovery return at once
                    // instead of running to its timeout.
                    _step?.TrySetResult(false);
                    if (_opened) _producer.OnLinkLost(this);
                }
            }

            /// <summary>
            /// Completes whichever step is armed; a late or repeated callback is dropped by
            /// TrySetResult.
            /// </summary>
            public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status) => _step?.TrySetResult(status == GattStatus.Success);

            public override void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status) => _step?.TrySetResult(status == GattStatus.Success);

            public override void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) => _step?.TrySetResult(status == GattStatus.Success);

            public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
            {
                // Exceptions from handling a value are reported instead of escaping into the
                // Android callback thread.
                try
                {
                    _producer.OnBytesReceived(characteristic.GetValue());
                }
                catch (Exception ex)
                {
                    _producer.OnExceptionCaught(ex);
                }
            }
        }
    }
}
