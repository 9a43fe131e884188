// Stand-in for Plugin.BLE, the cross-platform Bluetooth LE plug-in: CrossBluetoothLE.Current and
// its adapter over the phone's Bluetooth adapter (the Android stand-in's Android.Bluetooth), with
// only the scan mode, the one member the sleep page sets (low latency in the foreground, low power
// in the background). The adapter keeps it for the scans it starts.
using System;
using Android.Bluetooth;
using Plugin.BLE.Abstractions.Contracts;

namespace Plugin.BLE
{
    public static class CrossBluetoothLE
    {
        private static readonly Lazy<IBluetoothLE> Implementation = new Lazy<IBluetoothLE>(() => new BleImplementation());

        public static IBluetoothLE Current => Implementation.Value;
    }

    internal class BleImplementation : IBluetoothLE
    {
        public IAdapter Adapter { get; } = new Adapter(BluetoothAdapter.DefaultAdapter);
    }

    internal class Adapter : IAdapter
    {
        private readonly BluetoothAdapter _bluetoothAdapter;

        public Adapter(BluetoothAdapter bluetoothAdapter)
        {
            _bluetoothAdapter = bluetoothAdapter;
        }

        public ScanMode ScanMode { get; set; } = ScanMode.LowPower;
    }
}

namespace Plugin.BLE.Abstractions.Contracts
{
    public enum ScanMode
    {
        Passive,
        LowPower,
        Balanced,
        LowLatency,
    }

    public interface IBluetoothLE
    {
        IAdapter Adapter { get; }
    }

    public interface IAdapter
    {
        ScanMode ScanMode { get; set; }
    }
}
