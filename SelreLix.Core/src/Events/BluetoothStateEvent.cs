namespace SelreLix.Core.Events
{
    /// <summary>
    /// Values are the platform adapter states, so a raw state number converts directly.
    /// </summary>
    public enum BluetoothState
    {
        Off = 10,
        TurningOn = 11,
        On = 12,
        TurningOff = 13,
    }

    /// <summary>
    /// Published on every Bluetooth adapter state change.
    /// </summary>
    public class BluetoothStateEvent : EventBase
    {
        public BluetoothState State { get; }

        public BluetoothStateEvent(BluetoothState state)
        {
            State = state;
        }
    }
}
