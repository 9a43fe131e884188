namespace SolsaTor.Core.Report.Enums
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum ReportDeviceType
    {
        /// <summary>
        /// Values are not contiguous: 3 and 4 are unused, so casts from other numbers give
        /// undefined members.
        /// </summary>
        Mattress = 1,
        Bracelet = 2,
        WifiMattress = 5,
        WifiBracelet = 6
    }
}
