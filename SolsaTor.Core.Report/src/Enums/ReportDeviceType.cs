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
        WifiBracelet = 6,

        /// <summary>
        /// Names the EvveVo controllers give the same kinds: the report code reads the bed values
        /// for Bed, so the mattress kinds are one; the wristband summary is a wristband report.
        /// </summary>
        Bed = Mattress,
        HCMattress = Mattress,
        BraceletSumamryData = Bracelet,

        /// <summary>
        /// Kinds the report code compares against that no part of this app records.
        /// </summary>
        Watch = 7,
        SuperBed = 8,
        Pillow = 9,
        ChildrenBed = 10,
    }
}
