// Stands in for the device side of the vendor's Bluetooth LE link, common to the mattress, the
// wristband and the Wi-Fi box: the GATT table the app connects to (notifications on ffe4 of
// service ffe0, writes to ffe9 of service ffe5) and the answers to the device requests framed as
// AA BB <length, 2 bytes big-endian> <type> 00 <payload> <XOR of all bytes before>: version
// (0x10), device ID (0x19, 12 bytes), MAC address (0x20) and firmware upgrade (0x0A, image + CRC,
// answered 00 when the CRC holds; an image that starts with its version text, up to a 00 byte, as
// the backend replacement's placeholder images do, is then the version the device reports). Values
// sent to the app go out in notifications of at most NotifyChunkSize bytes, as the link's default
// MTU allows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.Bluetooth;
using Android.Hosting;
using Java.Util;

namespace DeviceStandIn
{
    public class BleDevice : BluetoothPeripheral
    {
        public static readonly UUID NotifyServiceUuid = UUID.FromString("0000ffe0-0000-1000-8000-00805f9b34fb");
        public static readonly UUID NotifyCharacteristicUuid = UUID.FromString("0000ffe4-0000-1000-8000-00805f9b34fb");
        public static readonly UUID WriteServiceUuid = UUID.FromString("0000ffe5-0000-1000-8000-00805f9b34fb");
        public static readonly UUID WriteCharacteristicUuid = UUID.FromString("0000ffe9-0000-1000-8000-00805f9b34fb");
        private static readonly UUID ClientConfigurationUuid = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");

        private const byte TypeUpgrade = 0x0A;
        private const byte TypeVersion = 0x10;
        private const byte TypeDeviceId = 0x19;
        private const byte TypeMacAddress = 0x20;

        private readonly object _lock = new object();
        private readonly List<byte[]> _writes = new List<byte[]>();
        private readonly List<byte> _pending = new List<byte>();

        public BleDevice(string address, string name) : base(address, name)
        {
            var notify = new BluetoothGattService(NotifyServiceUuid, GattServiceType.Primary);
            var notifyCharacteristic = new BluetoothGattCharacteristic(NotifyCharacteristicUuid, GattProperty.Notify | GattProperty.Read, GattPermission.Read);
            notifyCharacteristic.AddDescriptor(new BluetoothGattDescriptor(ClientConfigurationUuid, GattDescriptorPermission.Read | GattDescriptorPermission.Write));
            notify.AddCharacteristic(notifyCharacteristic);
            var write = new BluetoothGattService(WriteServiceUuid, GattServiceType.Primary);
            write.AddCharacteristic(new BluetoothGattCharacteristic(WriteCharacteristicUuid, GattProperty.Write | GattProperty.WriteNoResponse, GattPermission.Write));
            Services.Add(notify);
            Services.Add(write);
            MacAddress = address;
            DeviceId = SHA256.HashData(Encoding.ASCII.GetBytes(address)).Take(12).ToArray();
        }

        /// <summary>The 12 bytes answered to a device ID request.</summary>
        public byte[] DeviceId { get; set; }

        /// <summary>The firmware version answered to a version request.</summary>
        public string Version { get; set; } = "1.0.0";

        /// <summary>The text answered to a MAC address request.</summary>
        public string MacAddress { get; set; }

        public int NotifyChunkSize { get; set; } = 20;

        /// <summary>The last firmware image received whole with a good CRC.</summary>
        public byte[] Firmware { get; private set; }

        /// <summary>Every value the app wrote, in order.</summary>
        public IReadOnlyList<byte[]> Writes
        {
            get { lock (_lock) return _writes.ToList(); }
        }

        /// <summary>Raised for each value the app writes, after the device has handled it.</summary>
        public event EventHandler<byte[]> Written;

        /// <summary>Puts the device in range of the Android stand-in.</summary>
        public void Register() => AndroidHost.AddBluetoothPeripheral(this);

        /// <summary>Takes the device out of range; a link to it drops.</summary>
        public void Unregister() => AndroidHost.RemoveBluetoothPeripheral(this);

        /// <summary>Sends bytes to the app in notifications; false when the app is not listening.</summary>
        public bool Send(byte[] bytes)
        {
            for (int offset = 0; offset < bytes.Length; offset += NotifyChunkSize)
            {
                var chunk = bytes.Skip(offset).Take(NotifyChunkSize).ToArray();
                if (!Notify(NotifyCharacteristicUuid, chunk)) return false;
            }
            return true;
        }

        /// <summary>A device frame: AA BB, whole length big-endian, type, 00, payload, checksum.</summary>
        public static byte[] DeviceFrame(byte type, byte[] payload)
        {
            var frame = new byte[7 + payload.Length];
            frame[0] = 0xAA;
            frame[1] = 0xBB;
            frame[2] = (byte)(frame.Length >> 8);
            frame[3] = (byte)frame.Length;
            frame[4] = type;
            Array.Copy(payload, 0, frame, 6, payload.Length);
            return WithChecksum(frame);
        }

        /// <summary>Sets the last byte to the XOR of all bytes before it.</summary>
        protected static byte[] WithChecksum(byte[] frame)
        {
            byte check = 0;
            for (int i = 0; i < frame.Length - 1; i++) check ^= frame[i];
            frame[frame.Length - 1] = check;
            return frame;
        }

        /// <summary>
        /// A write that is not part of a device frame (a shake switch, a keep-alive, a Wi-Fi
        /// configuration). Returns true when the device took it.
        /// </summary>
        protected virtual bool OnCommand(byte[] value) => false;

        protected override GattStatus OnWrite(BluetoothGattCharacteristic characteristic, byte[] value)
        {
            if (!characteristic.Uuid.Equals(WriteCharacteristicUuid)) return GattStatus.WriteNotPermitted;
            lock (_lock)
            {
                _writes.Add(value.ToArray());
                if (_pending.Count > 0 || !OnCommand(value))
                {
                    _pending.AddRange(value);
                    ReadFrames();
                }
            }
            Written?.Invoke(this, value);
            return GattStatus.Success;
        }

        protected override void OnDisconnected()
        {
            lock (_lock) _pending.Clear();
        }

        /// <summary>Takes every whole frame off the pending bytes; bytes that start no frame are dropped.</summary>
        private void ReadFrames()
        {
            while (_pending.Count > 0)
            {
                if (_pending[0] != 0xAA || (_pending.Count > 1 && _pending[1] != 0xBB))
                {
                    _pending.RemoveAt(0);
                    continue;
                }
                if (_pending.Count < 4) return;
                int length = _pending[2] << 8 | _pending[3];
                if (length < 7)
                {
                    _pending.RemoveRange(0, 2);
                    continue;
                }
                if (_pending.Count < length) return;
                var frame = _pending.Take(length).ToArray();
                _pending.RemoveRange(0, length);
                byte check = 0;
                for (int i = 0; i < frame.Length - 1; i++) check ^= frame[i];
                if (check == frame[frame.Length - 1]) Answer(frame[4], frame.Skip(6).Take(frame.Length - 7).ToArray());
            }
        }

        private void Answer(byte type, byte[] payload)
        {
            switch (type)
            {
                case TypeVersion:
                    Send(DeviceFrame(TypeVersion, Encoding.UTF8.GetBytes(Version)));
                    break;
                case TypeDeviceId:
                    Send(DeviceFrame(TypeDeviceId, DeviceId));
                    break;
                case TypeMacAddress:
                    Send(DeviceFrame(TypeMacAddress, Encoding.UTF8.GetBytes(MacAddress)));
                    break;
                case TypeUpgrade:
                    var image = payload.Take(Math.Max(0, payload.Length - 2)).ToArray();
                    var good = payload.Length >= 2 && Crc(image).SequenceEqual(payload.Skip(image.Length));
                    if (good)
                    {
                        Firmware = image;
                        var version = Encoding.UTF8.GetString(image.TakeWhile(b => b != 0).ToArray());
                        if (version.Length > 0) Version = version;
                    }
                    Send(DeviceFrame(TypeUpgrade, new[] { good ? (byte)0 : (byte)1 }));
                    break;
            }
        }

        /// <summary>CRC-16 of ISO/IEC 14443-A (register 0x6363, reflected 0x1021), low byte first.</summary>
        private static byte[] Crc(byte[] data)
        {
            ushort crc = 0x6363;
            foreach (var b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            return new[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
