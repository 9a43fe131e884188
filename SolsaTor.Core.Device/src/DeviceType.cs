namespace SolsaTor.Core.Device
{
    public enum DeviceType
    {
        Unknown,    //未知设备
        RealTimeBracelet,   //实时手环 蓝牙
        Mattress,   //床垫 蓝牙
        WifiPersonal, //wifi睡眠仪
        OneMinuteBracelet, //一分钟手环
        // A real-time wearable the device module counts with the mattress and the bracelet; no
        // page here binds one.
        Watch,

        // The names the EvveVo controllers look the bound devices up by.
        Bracelet = RealTimeBracelet,
        HCMattress = Mattress,
        // The sleep module's names for the same two: the bracelet and the mattress a session runs on.
        Braceletban = RealTimeBracelet,
        BraceletController = RealTimeBracelet,
        MattressController = Mattress,

        // The device module's names: the Wi-Fi box that its Wi-Fi flow sets up (Wifi on the type
        // page) and stores (TV) is the Wi-Fi sleep monitor; the app's two products, which the type
        // page sorts into its bracelet and mattress lists, are the real-time bracelet and the
        // mattress.
        Wifi = WifiPersonal,
        TV = WifiPersonal,
        EvveVo = RealTimeBracelet,
        EvveVoPro = Mattress,
    }
}
