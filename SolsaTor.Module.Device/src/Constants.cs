/*
 * Names the navigation-parameter keys that device pages use to pass device data and types to each
 * other.
 */
namespace SolsaTor.Module.Device
{
    public static class Constants
    {
        public const string NEW_DEVICE = "NewDevice";
        public const string DEVICE_TYPE = "DeviceType";
        public const string DEVICE_INFO = "DeviceInfo";
        public const string REMOVE_DEVICE = "RemoveDevice";
    }
}
