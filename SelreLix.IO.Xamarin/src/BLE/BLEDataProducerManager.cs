/*
 * Each StartScanAsync stops any earlier scan, forgets its devices and starts a platform LE scan
 * with a fresh listener and a one-shot timer of TimeOut. Results are matched to the current
 * listener, so results from a stopped scan change nothing. Each current result updates its
 * device's endpoint under the lock and then raises SessionUpdated. When the timer fires while a
 * scan runs, the scan stops and ScanTimeoutElapsed is raised.
 */
using Android.Bluetooth;
using Android.Bluetooth.LE;
using SelreLix.Core.IO;
using SelreLix.Core.IO.BLE;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelreLix.IO.Xamarin.BLE
{
    /// <summary>
    /// Scans for Bluetooth LE devices. Each device keeps one BLEEndPoint for the whole scan, so a
    /// device seen again is reported with the same object.
    /// </summary>
    public class BLEDataProducerManager : IDataProducerManager
    {
        private readonly object _locker = new object();
        /// <summary>
        /// Keyed by MAC address, ignoring case.
        /// </summary>
        private readonly Dictionary<string, BLEEndPoint> _sessions = new Dictionary<string, BLEEndPoint>(StringComparer.OrdinalIgnoreCase);
        private BluetoothLeScanner _scanner;
        private ScanListener _listener;
        private Timer _timer;

        public bool IsScanning { get; private set; }

        public TimeSpan TimeOut { get; set; } = TimeSpan.FromSeconds(10);

        public IEnumerable<IEndPoint> Sessions
        {
            get
            {
                // Returns a copy, so callers can enumerate while results keep arriving.
                lock (_locker) return _sessions.Values.ToList();
            }
        }

        public event EventHandler<SessionUpdateEventArgs> SessionUpdated;

        public event EventHandler ScanTimeoutElapsed;

        public Task<Exception> StartScanAsync()
        {
            var scanner = BluetoothAdapter.DefaultAdapter?.BluetoothLeScanner;
            // Failure comes back as the task's result rather than as a thrown exception; null
            // means the scan started.
            if (scanner == null) return Task.FromResult<Exception>(new InvalidOperationException("Bluetooth is off"));

            lock (_locker)
            {
                StopInner();
                _sessions.Clear();
                _scanner = scanner;
                _listener = new ScanListener(this);
                IsScanning = true;
                _scanner.StartScan(_listener);
                // A period of InfiniteTimeSpan makes the timer fire once.
                _timer = new Timer(_ => OnTimeout(), null, TimeOut, Timeout.InfiniteTimeSpan);
            }
            return Task.FromResult<Exception>(null);
        }

        public Task StopScanAsync()
        {
            lock (_locker) StopInner();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Callers hold _locker.
        /// </summary>
        private void StopInner()
        {
            _timer?.Dispose();
            _timer = null;
            if (_listener != null) _scanner?.StopScan(_listener);
            _listener = null;
            IsScanning = false;
        }

        private void OnTimeout()
        {
            lock (_locker)
            {
                // When no scan is running, the tick does nothing.
                if (!IsScanning) return;
                StopInner();
            }
            ScanTimeoutElapsed?.Invoke(this, EventArgs.Empty);
        }

        private void OnScanResult(ScanListener listener, ScanResult result)
        {
            BLEEndPoint endPoint;
            lock (_locker)
            {
                if (listener != _listener) return;
                string address = result.Device.Address;
                if (!_sessions.TryGetValue(address, out endPoint))
                {
                    // Example: address AA:BB:CC:DD:EE:FF gives the GUID
                    // 00000000-0000-0000-0000-AABBCCDDEEFF.
                    _sessions[address] = endPoint = new BLEEndPoint
                    {
                        MacAddress = address,
                        // Android gives no device GUID; the MAC address fills its last 12 digits.
                        DeviceGuid = new Guid("00000000-0000-0000-0000-" + address.Replace(":", string.Empty)),
                    };
                }
                // Updated on every result, preferring the advertised name over the device's own
                // name.
                endPoint.Name = result.ScanRecord?.DeviceName ?? result.Device.Name;
            }
            // Raised after the lock is released, so handlers do not hold it while they run.
            SessionUpdated?.Invoke(this, new SessionUpdateEventArgs(endPoint));
        }

        private class ScanListener : ScanCallback
        {
            private readonly BLEDataProducerManager _manager;

            public ScanListener(BLEDataProducerManager manager)
            {
                _manager = manager;
            }

            public override void OnScanResult(ScanCallbackType callbackType, ScanResult result) => _manager.OnScanResult(this, result);
        }
    }
}
