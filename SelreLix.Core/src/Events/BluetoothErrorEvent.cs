using System;

namespace SelreLix.Core.Events
{
    /// <summary>
    /// A Bluetooth failure, with its message and the exception when there is one.
    /// </summary>
    public class BluetoothErrorEvent : EventBase
    {
        public string ErrMessage { get; set; }

        public Exception Exception { get; set; }
    }
}
