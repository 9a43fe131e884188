/*
 * Holds one FeiYan-layout reading filled by DataDecoder. Every property except Temperature comes
 * from a single packet byte, so those values range from 0 to 255 even though they are typed Int32.
 */
using SelreLix.Core.Codec;
using System;
using System.ComponentModel;

namespace BRARENEX.Device.Band.Data
{
    public class DecodeFeiYanData : IDecodeData
    {
        [DisplayName("当前时间")]
        public DateTime Time { get; set; }

        /// <summary>
        /// Copied from byte 3, with AvgID and the averages following from bytes 4, 5 and 7.
        /// </summary>
        [DisplayName("传送ID号")]
        public Int32 ID { get; set; }
        [DisplayName("平均参数组号")]
        public Int32 AvgID { get; set; }
        [DisplayName("平均心率")]
        public Int32 HeartRateAvg { get; set; }
        [DisplayName("平均血氧")]
        public Int32 BloodOxygenAvg { get; set; }
        [DisplayName("实时心率")]
        public Int32 HeartRate { get; set; }
        [DisplayName("实时血氧")]
        public Int32 BloodOxygen { get; set; }
        [DisplayName("房早搏")]
        public Int32 AtrialPrematureBeat { get; set; }
        [DisplayName("室早搏")]
        public Int32 VentricularPrematureBeat { get; set; }
        [DisplayName("心动过速")]
        public Int32 Tachycardia { get; set; }
        [DisplayName("房颤")]
        public Int32 AtrialFibrillation { get; set; }
        [DisplayName("收缩压")]
        public Int32 Systolic { get; set; }
        [DisplayName("舒张压")]
        public Int32 Diastolic { get; set; }
        [DisplayName("心脏停搏")]
        public Int32 CardiacArrest { get; set; }
        /// <summary>
        /// Bytes 19 and 20 are read high byte first and divided by 10, so 0x01 and 0x6D give 36.5.
        /// </summary>
        [DisplayName("温度")]
        public Double Temperature { get; set; }
        [DisplayName("电量")]
        public Int32 Power { get; set; }

        /// <summary>
        /// Data6, Data8 and Data11 hold bytes 6, 8 and 11 unchanged. They have no DisplayName, so
        /// they show under their property names.
        /// </summary>
        public Int32 Data6 { get; set; }
        public Int32 Data8 { get; set; }
        public Int32 Data11 { get; set; }

    }
}
