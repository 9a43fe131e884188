// Stands in for the sleep-monitoring mattress: a Bluetooth LE device that answers the device
// requests (BleDevice), takes the one-byte shake switch (01 on, 00 off) and streams its data file
// as 33-byte physiology frames AA 55 ...: bytes 3-5 Id, 6-7 Para1, 8-9 Para2, 11 XHB x 100,
// 18-19 OutOfBed, 20-21 breathing and 22-23 heart rate (stored as 255 - v / 100 and v % 100, with
// v = breathing x 89 and heart rate x 67), 27 HXZT, 28-29 BodyMovement, 30-31 Shake, 32 the XOR of
// the bytes before; two-byte values are big-endian.
//
// Data file columns: HeartRate, Breathing, XHB, HXZT, BodyMovement, Shake, Id, Para1, Para2,
// OutOfBed. Without an Id column each frame's Id is its sample number.
using System;

namespace DeviceStandIn
{
    public class MattressDevice : StreamingDevice
    {
        public static readonly string[] Columns = { "HeartRate", "Breathing", "XHB", "HXZT", "BodyMovement", "Shake", "Id", "Para1", "Para2", "OutOfBed" };

        public MattressDevice(string dataFile, string address = "C8:47:8C:00:00:01", string name = "HCESHMB-0001")
            : base(dataFile, address, name, Columns)
        {
        }

        /// <summary>The shake switch as the app last set it.</summary>
        public bool ShakeOn { get; private set; }

        protected override bool OnCommand(byte[] value)
        {
            if (value.Length != 1 || value[0] > 1) return false;
            ShakeOn = value[0] == 1;
            return true;
        }

        protected override byte[] Frame(Func<string, double> sample, int index)
        {
            var frame = new byte[33];
            frame[0] = 0xAA;
            frame[1] = 0x55;
            var v = (int)(HasColumn("Id") ? sample("Id") : index);
            frame[3] = (byte)(v >> 16);
            frame[4] = (byte)(v >> 8);
            frame[5] = (byte)v;
            PutInt16(frame, 6, sample("Para1"));
            PutInt16(frame, 8, sample("Para2"));
            frame[11] = (byte)Math.Round(sample("XHB") * 100);
            PutInt16(frame, 18, sample("OutOfBed"));
            PutRate(frame, 20, sample("Breathing") * 89);
            PutRate(frame, 22, sample("HeartRate") * 67);
            frame[27] = (byte)sample("HXZT");
            PutInt16(frame, 28, sample("BodyMovement"));
            PutInt16(frame, 30, sample("Shake"));
            return WithChecksum(frame);
        }

        private static void PutRate(byte[] frame, int index, double scaled)
        {
            var v = (int)Math.Round(scaled);
            frame[index] = (byte)(255 - v / 100);
            frame[index + 1] = (byte)(v % 100);
        }
    }
}
