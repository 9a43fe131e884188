// Stand-in for Mono.Android's Android.Bluetooth and Android.Bluetooth.LE: the phone's adapter, LE
// scanning and GATT client. Remote devices are the BluetoothPeripheral objects registered with
// the host (Android.Hosting): scans find them, ConnectGatt links to them, writes reach them and
// their notifications come back through the callback. Callbacks run off the main thread, in order,
// as Android's binder threads deliver them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth.LE;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Java.Util;

namespace Android.Bluetooth
{
    public enum State
    {
        Off = 10,
        TurningOn = 11,
        On = 12,
        TurningOff = 13,
    }

    public enum ProfileState
    {
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3,
    }

    /// <summary>GATT status codes; a failed connect reports 133 and a link dropped by the remote 19, as on Android.</summary>
    public enum GattStatus
    {
        Success = 0,
        ReadNotPermitted = 2,
        WriteNotPermitted = 3,
        RequestNotSupported = 6,
        ConnectionTimeout = 8,
        Failure = 257,
    }

    [Flags]
    public enum GattProperty
    {
        Broadcast = 1,
        Read = 2,
        WriteNoResponse = 4,
        Write = 8,
        Notify = 16,
        Indicate = 32,
    }

    [Flags]
    public enum GattPermission
    {
        Read = 1,
        Write = 16,
    }

    [Flags]
    public enum GattDescriptorPermission
    {
        Read = 1,
        Write = 16,
    }

    public enum GattServiceType
    {
        Primary = 0,
        Secondary = 1,
    }

    public enum GattWriteType
    {
        NoResponse = 1,
        Default = 2,
        Signed = 4,
    }

    public sealed class BluetoothManager : Java.Lang.Object
    {
        internal BluetoothManager() { }
        public BluetoothAdapter Adapter => BluetoothAdapter.DefaultAdapter;
    }

    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
        public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
        public const string ExtraState = "android.bluetooth.adapter.extra.STATE";
        public const string ExtraPreviousState = "android.bluetooth.adapter.extra.PREVIOUS_STATE";

        private readonly BluetoothLeScanner _scanner = new BluetoothLeScanner();
        /// <summary>
        /// The radio always starts on in this stub; on a device the adapter reports whatever state
        /// the phone's radio is actually in.
        /// </summary>
        private State _state = State.On;

        private BluetoothAdapter() { }

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public State State => _state;
        public bool IsEnabled => _state == State.On;
        public string Address => "02:00:00:00:00:00";
        public string Name => Android.OS.Build.Model;

        /// <summary>The LE scanner, or null while the radio is off.</summary>
        public BluetoothLeScanner BluetoothLeScanner => IsEnabled ? _scanner : null;

        /// <summary>
        /// Here the state changes within the call, broadcasting TurningOn and then On before it
        /// returns. On Android, Enable is asynchronous: it returns at once and the state changes
        /// arrive later as broadcasts.
        /// </summary>
        public bool Enable()
        {
            if (_state == State.On) return true;
            Change(State.TurningOn);
            Change(State.On);
            return true;
        }

        /// <summary>Turning off ends every scan and drops every link.</summary>
        public bool Disable()
        {
            // Like Enable, this runs synchronously. TurningOff is broadcast, scans are stopped,
            // links are dropped with status 8 and Off is broadcast, all before it returns. Android
            // returns at once and reports the change later.
            if (_state == State.Off) return true;
            Change(State.TurningOff);
            _scanner.StopAll();
            foreach (var peripheral in AndroidHost.BluetoothPeripherals) peripheral.Drop(GattStatus.ConnectionTimeout);
            Change(State.Off);
            return true;
        }

        /// <summary>
        /// This stub accepts any string as an address, whereas Android throws
        /// IllegalArgumentException for a malformed one. A device that no peripheral is registered
        /// under simply fails to connect later.
        /// </summary>
        public BluetoothDevice GetRemoteDevice(string address) => new BluetoothDevice(address);

        private void Change(State state)
        {
            var previous = _state;
            _state = state;
            AndroidHost.SendBroadcast(new Intent(ActionStateChanged).PutExtra(ExtraState, (int)state).PutExtra(ExtraPreviousState, (int)previous));
        }
    }

    public enum BluetoothTransports
    {
        Auto = 0,
        Bredr = 1,
        Le = 2,
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string address) { Address = address; }

        public string Address { get; }

        public string Name => AndroidHost.FindPeripheral(Address)?.Name;

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback) => ConnectGatt(context, autoConnect, callback, BluetoothTransports.Auto);

        /// <summary>
        /// The context, autoConnect and transport are ignored here. One direct attempt is made, and
        /// a miss reports status 133. On Android, autoConnect true waits in the background until
        /// the device comes in range.
        /// </summary>
        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback, [GeneratedEnum] BluetoothTransports transport)
        {
            var gatt = new BluetoothGatt(this, callback);
            gatt.Connect();
            return gatt;
        }

        public override bool Equals(object obj) => obj is BluetoothDevice d && string.Equals(d.Address, Address, StringComparison.OrdinalIgnoreCase);
        public override int GetHashCode() => Address.ToUpperInvariant().GetHashCode();
        public override string ToString() => Address;
    }

    public abstract class BluetoothGattCallback : Java.Lang.Object
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, [GeneratedEnum] GattStatus status, [GeneratedEnum] ProfileState newState) { }
        public virtual void OnServicesDiscovered(BluetoothGatt gatt, [GeneratedEnum] GattStatus status) { }
        public virtual void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
        public virtual void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, [GeneratedEnum] GattStatus status) { }
        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
        public virtual void OnDescriptorWrite(BluetoothGatt gatt, BluetoothGattDescriptor descriptor, [GeneratedEnum] GattStatus status) { }
        public virtual void OnMtuChanged(BluetoothGatt gatt, int mtu, [GeneratedEnum] GattStatus status) { }
    }

    public class BluetoothGattService : Java.Lang.Object
    {
        private readonly List<BluetoothGattCharacteristic> _characteristics = new List<BluetoothGattCharacteristic>();

        public BluetoothGattService(UUID uuid, [GeneratedEnum] GattServiceType serviceType)
        {
            Uuid = uuid;
            Type = serviceType;
        }

        public UUID Uuid { get; }
        public GattServiceType Type { get; }
        public IList<BluetoothGattCharacteristic> Characteristics => _characteristics;

        public bool AddCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            characteristic.Service = this;
            _characteristics.Add(characteristic);
            return true;
        }

        public BluetoothGattCharacteristic GetCharacteristic(UUID uuid) => _characteristics.FirstOrDefault(c => c.Uuid.Equals(uuid));

        internal BluetoothGattService Copy()
        {
            var copy = new BluetoothGattService(Uuid, Type);
            foreach (var c in _characteristics) copy.AddCharacteristic(c.Copy());
            return copy;
        }
    }

    public class BluetoothGattCharacteristic : Java.Lang.Object
    {
        private readonly List<BluetoothGattDescriptor> _descriptors = new List<BluetoothGattDescriptor>();
        private byte[] _value;

        public BluetoothGattCharacteristic(UUID uuid, [GeneratedEnum] GattProperty properties, [GeneratedEnum] GattPermission permissions)
        {
            Uuid = uuid;
            Properties = properties;
            Permissions = permissions;
            WriteType = (properties & GattProperty.WriteNoResponse) != 0 ? GattWriteType.NoResponse : GattWriteType.Default;
        }

        public UUID Uuid { get; }
        public GattProperty Properties { get; }
        public GattPermission Permissions { get; }
        public GattWriteType WriteType { get; set; }
        public BluetoothGattService Service { get; internal set; }
        public IList<BluetoothGattDescriptor> Descriptors => _descriptors;

        public byte[] GetValue() => _value;

        public bool SetValue(byte[] value)
        {
            _value = value;
            return true;
        }

        public bool AddDescriptor(BluetoothGattDescriptor descriptor)
        {
            descriptor.Characteristic = this;
            _descriptors.Add(descriptor);
            return true;
        }

        public BluetoothGattDescriptor GetDescriptor(UUID uuid) => _descriptors.FirstOrDefault(d => d.Uuid.Equals(uuid));

        internal BluetoothGattCharacteristic Copy()
        {
            var copy = new BluetoothGattCharacteristic(Uuid, Properties, Permissions) { WriteType = WriteType, _value = _value?.ToArray() };
            foreach (var d in _descriptors) copy.AddDescriptor(new BluetoothGattDescriptor(d.Uuid, d.Permissions));
            return copy;
        }
    }

    public class BluetoothGattDescriptor : Java.Lang.Object
    {
        /// <summary>The client characteristic configuration descriptor, through which notifications are turned on.</summary>
        internal static readonly UUID ClientConfiguration = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");

        private byte[] _value;

        public BluetoothGattDescriptor(UUID uuid, [GeneratedEnum] GattDescriptorPermission permissions)
        {
            Uuid = uuid;
            Permissions = permissions;
        }

        public static IList<byte> EnableNotificationValue => new byte[] { 0x01, 0x00 };
        public static IList<byte> EnableIndicationValue => new byte[] { 0x02, 0x00 };
        public static IList<byte> DisableNotificationValue => new byte[] { 0x00, 0x00 };

        public UUID Uuid { get; }
        public GattDescriptorPermission Permissions { get; }
        public BluetoothGattCharacteristic Characteristic { get; internal set; }

        public byte[] GetValue() => _value;

        public bool SetValue(byte[] value)
        {
            _value = value;
            return true;
        }
    }

    /// <summary>The phone's GATT client for one remote device.</summary>
    public sealed class BluetoothGatt : Java.Lang.Object
    {
        private readonly BluetoothGattCallback _callback;
        private readonly object _lock = new object();
        private Task _tail = Task.CompletedTask;
        private readonly List<BluetoothGattService> _services = new List<BluetoothGattService>();
        private readonly HashSet<BluetoothGattCharacteristic> _notifying = new HashSet<BluetoothGattCharacteristic>();
        private bool _closed;

        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback)
        {
            Device = device;
            _callback = callback;
        }

        public BluetoothDevice Device { get; }

        public IList<BluetoothGattService> Services
        {
            get { lock (_lock) return _services.ToList(); }
        }

        internal BluetoothPeripheral Peripheral { get; private set; }

        public BluetoothGattService GetService(UUID uuid)
        {
            lock (_lock) return _services.FirstOrDefault(s => s.Uuid.Equals(uuid));
        }

        /// <summary>Links to the device when it is registered, in range and free; otherwise reports status 133.</summary>
        public bool Connect()
        {
            if (_closed) return false;
            Post(() =>
            {
                var peripheral = AndroidHost.FindPeripheral(Device.Address);
                if (BluetoothAdapter.DefaultAdapter.IsEnabled && peripheral != null && peripheral.Link(this))
                {
                    Peripheral = peripheral;
                    peripheral.OnConnected();
                    _callback.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Connected);
                }
                else
                {
                    _callback.OnConnectionStateChange(this, (GattStatus)133, ProfileState.Disconnected);
                }
            });
            return true;
        }

        public void Disconnect()
        {
            var peripheral = Peripheral;
            if (peripheral == null) return;
            peripheral.Unlink(this);
            Dropped(GattStatus.Success);
        }

        public void Close()
        {
            _closed = true;
            Peripheral?.Unlink(this);
            Peripheral = null;
        }

        public bool DiscoverServices()
        {
            var peripheral = Peripheral;
            if (peripheral == null) return false;
            Post(() =>
            {
                lock (_lock)
                {
                    _services.Clear();
                    _services.AddRange(peripheral.Services.Select(s => s.Copy()));
                }
                _callback.OnServicesDiscovered(this, GattStatus.Success);
            });
            return true;
        }

        public bool ReadCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            var peripheral = Peripheral;
            if (peripheral == null || (characteristic.Properties & GattProperty.Read) == 0) return false;
            Post(() =>
            {
                var own = peripheral.Find(characteristic);
                var status = own == null ? GattStatus.ReadNotPermitted : GattStatus.Success;
                if (own != null) characteristic.SetValue(peripheral.OnRead(own)?.ToArray());
                _callback.OnCharacteristicRead(this, characteristic, status);
            });
            return true;
        }

        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            var peripheral = Peripheral;
            if (peripheral == null || (characteristic.Properties & (GattProperty.Write | GattProperty.WriteNoResponse)) == 0) return false;
            var value = characteristic.GetValue()?.ToArray() ?? Array.Empty<byte>();
            Post(() =>
            {
                var own = peripheral.Find(characteristic);
                var status = own == null ? GattStatus.WriteNotPermitted : peripheral.OnWrite(own, value);
                if (status == GattStatus.Success) own.SetValue(value);
                _callback.OnCharacteristicWrite(this, characteristic, status);
            });
            return true;
        }

        /// <summary>Asks this client to pass on the characteristic's notifications (a local switch, as on Android).</summary>
        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            lock (_lock)
            {
                if (enable) _notifying.Add(characteristic);
                else _notifying.Remove(characteristic);
            }
            return Peripheral != null;
        }

        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            var peripheral = Peripheral;
            if (peripheral == null) return false;
            var value = descriptor.GetValue()?.ToArray() ?? Array.Empty<byte>();
            Post(() =>
            {
                var own = peripheral.Find(descriptor.Characteristic);
                if (own != null && descriptor.Uuid.Equals(BluetoothGattDescriptor.ClientConfiguration))
                    peripheral.OnSubscriptionChanged(own, value.Length > 0 && value[0] != 0);
                _callback.OnDescriptorWrite(this, descriptor, own == null ? GattStatus.WriteNotPermitted : GattStatus.Success);
            });
            return true;
        }

        public bool RequestMtu(int mtu)
        {
            if (Peripheral == null) return false;
            // The reported MTU is the request capped at 517, without consulting the remote device.
            // On Android, the remote side takes part in the negotiation.
            Post(() => _callback.OnMtuChanged(this, Math.Min(mtu, 517), GattStatus.Success));
            return true;
        }

        /// <summary>A value the linked device sent for one of its characteristics.</summary>
        internal bool Deliver(BluetoothGattService service, BluetoothGattCharacteristic source, byte[] value)
        {
            BluetoothGattCharacteristic target;
            lock (_lock)
            {
                target = _services.FirstOrDefault(s => s.Uuid.Equals(service.Uuid))?.GetCharacteristic(source.Uuid);
                if (target == null || !_notifying.Contains(target)) return false;
            }
            Post(() =>
            {
                target.SetValue(value);
                _callback.OnCharacteristicChanged(this, target);
            });
            return true;
        }

        internal void Dropped(GattStatus status)
        {
            Peripheral = null;
            Post(() => _callback.OnConnectionStateChange(this, status, ProfileState.Disconnected));
        }

        private void Post(Action action)
        {
            lock (_lock)
                _tail = _tail.ContinueWith(_ =>
                {
                    try { action(); }
                    catch (Exception e) { Android.Util.Log.Error("BluetoothGatt", "callback failed: " + e); }
                }, TaskScheduler.Default);
        }
    }
}

namespace Android.Bluetooth.LE
{
    public enum ScanCallbackType
    {
        AllMatches = 1,
        FirstMatch = 2,
        MatchLost = 4,
    }

    public enum ScanFailure
    {
        AlreadyStarted = 1,
        ApplicationRegistrationFailed = 2,
        InternalError = 3,
        FeatureUnsupported = 4,
    }

    public abstract class ScanCallback : Java.Lang.Object
    {
        public virtual void OnScanResult([GeneratedEnum] ScanCallbackType callbackType, ScanResult result) { }
        public virtual void OnScanFailed([GeneratedEnum] ScanFailure errorCode) { }
    }

    public sealed class ScanRecord : Java.Lang.Object
    {
        private readonly byte[] _bytes;

        internal ScanRecord(string deviceName, IList<ParcelUuid> serviceUuids, byte[] bytes)
        {
            DeviceName = deviceName;
            ServiceUuids = serviceUuids;
            _bytes = bytes;
        }

        public string DeviceName { get; }
        public IList<ParcelUuid> ServiceUuids { get; }
        public byte[] GetBytes() => _bytes;
    }

    public sealed class ScanResult : Java.Lang.Object
    {
        internal ScanResult(BluetoothDevice device, int rssi, ScanRecord record)
        {
            Device = device;
            Rssi = rssi;
            ScanRecord = record;
            TimestampNanos = System.Diagnostics.Stopwatch.GetTimestamp() * (1_000_000_000L / System.Diagnostics.Stopwatch.Frequency);
        }

        public BluetoothDevice Device { get; }
        public int Rssi { get; }
        public ScanRecord ScanRecord { get; }
        public long TimestampNanos { get; }
    }

    /// <summary>While a scan runs, every advertising registered device is reported once a second, on the main thread.</summary>
    public sealed class BluetoothLeScanner : Java.Lang.Object
    {
        private const int ReportIntervalMillis = 1000;
        private readonly Dictionary<ScanCallback, Timer> _scans = new Dictionary<ScanCallback, Timer>();

        internal BluetoothLeScanner() { }

        public void StartScan(ScanCallback callback)
        {
            lock (_scans)
            {
                if (_scans.ContainsKey(callback))
                {
                    new Handler(Looper.MainLooper).Post(() => callback.OnScanFailed(ScanFailure.AlreadyStarted));
                    return;
                }
                _scans[callback] = new Timer(_ => Report(callback), null, 0, ReportIntervalMillis);
            }
        }

        public void StopScan(ScanCallback callback)
        {
            lock (_scans)
                if (_scans.Remove(callback, out var timer)) timer.Dispose();
        }

        internal void StopAll()
        {
            lock (_scans)
            {
                foreach (var timer in _scans.Values) timer.Dispose();
                _scans.Clear();
            }
        }

        private void Report(ScanCallback callback)
        {
            var handler = new Handler(Looper.MainLooper);
            foreach (var peripheral in AndroidHost.BluetoothPeripherals.Where(p => p.Advertising))
            {
                var result = new ScanResult(new BluetoothDevice(peripheral.Address), peripheral.Rssi, peripheral.ScanRecord());
                handler.Post(() =>
                {
                    lock (_scans)
                        if (!_scans.ContainsKey(callback)) return;
                    callback.OnScanResult(ScanCallbackType.AllMatches, result);
                });
            }
        }
    }
}
