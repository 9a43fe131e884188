using System;

namespace SelreLix.Core.IO.BLE
{
    /// <summary>
    /// One GATT characteristic, named by its service and its own UUID.
    /// </summary>
    public class CharacteristicEndPoint
    {
        public Guid ServiceGuid { get; set; }

        public Guid CharacteristicGuid { get; set; }
    }
}
