// Stands in for the wristband: a Bluetooth LE device that answers the device requests (BleDevice),
// answers the keep-alive command AA 2A 01 01 with a heartbeat packet (type FF), and streams its
// data file as 23-byte physiology frames AA 55 00 ...: byte 3 BodyMovement1, 4-5 BodyMovement2,
// 6-7 BodyMovement3, 8-9 BodyMovement4, 10-11 Temperature x 10, 13 BodyMovementLevel,
// 14-15 HeartBeatInterphas (ms between beats), 16 BloodOxygen, 18-19 BodyMovement5, 21 Power,
// 22 the XOR of the bytes before; two-byte values are big-endian.
//
// Data file columns: HeartBeatInterphas, Temperature, BloodOxygen, BodyMovementLevel,
// BodyMovement1 ... BodyMovement5, Power.
using System;
using System.Linq;

namespace DeviceStandIn
{
    public class BandDevice : StreamingDevice
    {
        public static readonly string[] Columns =
        {
            "HeartBeatInterphas", "Temperature", "BloodOxygen", "BodyMovementLevel",
            "BodyMovement1", "BodyMovement2", "BodyMovement3", "BodyMovement4", "BodyMovement5", "Power",
        };

        private static readonly byte[] KeepAliveCommand = { 0xAA, 0x2A, 0x01, 0x01 };

        public BandDevice(string dataFile, string address = "C8:47:8C:00:00:02", string name = "HCESMBB-0002")
            : base(dataFile, address, name, Columns)
        {
        }

        /// <summary>Battery level sent in heartbeat packets.</summary>
        public byte Power { get; set; } = 100;

        public int KeepAliveCount { get; private set; }

        protected override bool OnCommand(byte[] value)
        {
            if (!value.SequenceEqual(KeepAliveCommand)) return false;
            KeepAliveCount++;
            var heartbeat = new byte[23];
            heartbeat[0] = 0xAA;
            heartbeat[1] = 0x55;
            heartbeat[2] = 0xFF;
            heartbeat[21] = Power;
            Send(WithChecksum(heartbeat));
            return true;
        }

        protected override byte[] Frame(Func<string, double> sample, int index)
        {
            var frame = new byte[23];
            frame[0] = 0xAA;
            frame[1] = 0x55;
            frame[3] = (byte)sample("BodyMovement1");
            PutInt16(frame, 4, sample("BodyMovement2"));
            PutInt16(frame, 6, sample("BodyMovement3"));
            PutInt16(frame, 8, sample("BodyMovement4"));
            PutInt16(frame, 10, sample("Temperature") * 10);
            frame[13] = (byte)sample("BodyMovementLevel");
            PutInt16(frame, 14, sample("HeartBeatInterphas"));
            frame[16] = (byte)sample("BloodOxygen");
            PutInt16(frame, 18, sample("BodyMovement5"));
            frame[21] = (byte)sample("Power");
            return WithChecksum(frame);
        }
    }
}
