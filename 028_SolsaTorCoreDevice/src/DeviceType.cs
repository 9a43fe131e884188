namespace SolsaTor.Core.Device
{
    public enum DeviceType
    {
        Unknown,    //未知设备
        RealTimeBracelet,   //实时手环 蓝牙
        Mattress,   //床垫 蓝牙
        WifiPersonal, //wifi睡眠仪
        OneMinuteBracelet, //一分钟手环

        // The names the EvveVo controllers look the bound devices up by.
        Bracelet = RealTimeBracelet,
        HCMattress = Mattress,
    }
}
