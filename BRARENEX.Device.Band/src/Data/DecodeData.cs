/*
 * Holds one default-layout or QingXu-layout reading filled by DataDecoder. The DisplayName
 * attributes supply the label shown for each property.
 */
using SelreLix.Core.Codec;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRARENEX.Device.Band.Data
{
    public class DecodeData : IDecodeData
    {
        [DisplayName("当前时间")]
        public DateTime Time { get; set; }
        [DisplayName("体动数据集合")]
        public List<int> BodyMovementCollection { get; set; }
        [DisplayName("温度")]
        public float Temperature { get; set; }
        [DisplayName("震动等级")]
        public byte BodyMovementLevel { get; set; }
        /// <summary>
        /// Derived as 60000 divided by HeartBeatInterphas, and left at 0 when the interval is 0.
        /// </summary>
        [DisplayName("心率")]
        public double HeartRate { get; set; }
        [DisplayName("心跳间期")]
        public Int32 HeartBeatInterphas { get; set; }
        [DisplayName("血氧")]
        public byte BloodOxygen { get; set; }
        [DisplayName("电量")]
        public byte Power { get; set; }

        public DecodeData()
        {
            // The list is created here so that the decoder can Add without a null check.
            BodyMovementCollection = new List<int>();
        }
    }
}
