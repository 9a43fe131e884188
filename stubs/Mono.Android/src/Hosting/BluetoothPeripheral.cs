// Not an Android API: a remote Bluetooth LE device in the host's air, for device stand-ins to
// subclass. It advertises its name and primary services, exposes its GATT table (Services, built
// with Android's BluetoothGattService and BluetoothGattCharacteristic), hears the app's writes and
// subscriptions, and sends notifications to the app while linked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.OS;
using Java.Util;

namespace Android.Hosting
{
    public class BluetoothPeripheral
    {
        private readonly object _lock = new object();
        private BluetoothGatt _link;

        public BluetoothPeripheral(string address, string name)
        {
            Address = address;
            Name = name;
        }

        public string Address { get; }
        public string Name { get; set; }
        public int Rssi { get; set; } = -60;
        public bool Advertising { get; set; } = true;

        /// <summary>Raw advertisement; when null one is built from the name and the primary services.</summary>
        public byte[] AdvertisementData { get; set; }

        public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService>();

        public bool IsConnected
        {
            get { lock (_lock) return _link != null; }
        }

        protected internal virtual void OnConnected() { }

        protected internal virtual void OnDisconnected() { }

        /// <summary>The app wrote a value; the returned status goes back to it. The value is stored on success.</summary>
        protected internal virtual GattStatus OnWrite(BluetoothGattCharacteristic characteristic, byte[] value) => GattStatus.Success;

        protected internal virtual byte[] OnRead(BluetoothGattCharacteristic characteristic) => characteristic.GetValue();

        /// <summary>The app turned notifications of a characteristic on or off (its configuration descriptor).</summary>
        protected internal virtual void OnSubscriptionChanged(BluetoothGattCharacteristic characteristic, bool enabled) { }

        /// <summary>
        /// Sets the characteristic's value and sends it to the linked app if the app asked for its
        /// notifications. Returns whether it was sent.
        /// </summary>
        public bool Notify(UUID characteristic, byte[] value)
        {
            var service = Services.FirstOrDefault(s => s.GetCharacteristic(characteristic) != null)
                ?? throw new ArgumentException("no characteristic " + characteristic);
            var own = service.GetCharacteristic(characteristic);
            own.SetValue(value);
            BluetoothGatt link;
            lock (_lock) link = _link;
            return link != null && link.Deliver(service, own, value.ToArray());
        }

        /// <summary>The device ends the link (the app sees status 19, remote user terminated).</summary>
        public void Disconnect() => Drop((GattStatus)19);

        internal bool Link(BluetoothGatt gatt)
        {
            lock (_lock)
            {
                if (_link != null) return false;
                _link = gatt;
                return true;
            }
        }

        internal void Unlink(BluetoothGatt gatt)
        {
            lock (_lock)
            {
                if (_link != gatt) return;
                _link = null;
            }
            OnDisconnected();
        }

        internal void Drop(GattStatus status)
        {
            BluetoothGatt link;
            lock (_lock)
            {
                link = _link;
                _link = null;
            }
            if (link == null) return;
            OnDisconnected();
            link.Dropped(status);
        }

        internal BluetoothGattCharacteristic Find(BluetoothGattCharacteristic central) =>
            central?.Service == null ? null : Services.FirstOrDefault(s => s.Uuid.Equals(central.Service.Uuid))?.GetCharacteristic(central.Uuid);

        internal ScanRecord ScanRecord()
        {
            var uuids = Services.Where(s => s.Type == GattServiceType.Primary).Select(s => new ParcelUuid(s.Uuid)).ToList();
            return new ScanRecord(Name, uuids, AdvertisementData ?? BuildAdvertisement(uuids));
        }

        private byte[] BuildAdvertisement(IEnumerable<ParcelUuid> uuids)
        {
            var data = new MemoryStream();
            data.Write(new byte[] { 2, 0x01, 0x06 });
            if (!string.IsNullOrEmpty(Name))
            {
                var name = Encoding.UTF8.GetBytes(Name);
                data.WriteByte((byte)(name.Length + 1));
                data.WriteByte(0x09);
                data.Write(name);
            }
            foreach (var uuid in uuids)
            {
                var hex = uuid.ToString().Replace("-", string.Empty);
                data.WriteByte(17);
                data.WriteByte(0x07);
                for (int i = 15; i >= 0; i--) data.WriteByte(Convert.ToByte(hex.Substring(i * 2, 2), 16));
            }
            return data.ToArray();
        }
    }
}
