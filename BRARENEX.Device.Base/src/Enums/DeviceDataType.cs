/*
 * Sub-type codes carried at index 4 of device frames in both directions.
 */
namespace BRARENEX.Device.Base.Enums
{
    public enum DeviceDataType
    {
        Version = 0x10,
        DeviceID = 0x19,
        Upgrade = 0x0A,
        MacAddress = 0x20
    }
}
