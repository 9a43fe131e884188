using System;
using System.Collections.Generic;

namespace SelreLix.Core.IO.BLE
{
    /// <summary>
    /// A Bluetooth LE device and the characteristics the app reads, writes and is notified on.
    /// Stored with the bound device, so every property is plain and settable.
    /// </summary>
    public class BLEEndPoint : IEndPoint
    {
        public string Name { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Platform identifier of the device.
        /// </summary>
        public Guid DeviceGuid { get; set; }

        public string MacAddress { get; set; }

        /// <summary>
        /// Services the device is looked for by when connecting again.
        /// </summary>
        public List<CharacteristicEndPoint> ServiceUUIDEndPoint { get; set; }

        public List<CharacteristicEndPoint> NotifyCharacteristicEndPoint { get; set; }

        public List<CharacteristicEndPoint> ReadCharacteristicEndPoint { get; set; }

        public List<CharacteristicEndPoint> WriteCharacteristicEndPoint { get; set; }
    }
}
