using System.Collections.Generic;

namespace BRARENEX.Sleep
{
    public class SleepData
    {
        public HandData HandData
        { get; set; }

        public BedData BedData
        { get; set; }
    }
    /// <summary>
    /// Hand-worn device readings; the score fields are nullable, so null means no score, separate
    /// from any level value.
    /// </summary>
    public class HandData
    {
        /// <summary>
        /// 接触阈值
        /// </summary>
        public double Lfn { get; set; }
        public List<double> HandHr { get; set; }

        /// <summary>
        /// Oxygen saturation series, kept as its own list beside HandHr, so its length need not
        /// match the heart rate list.
        /// </summary>
        public List<double> SaO2 { get; set; }

        /// <summary>
        /// /Body Motion Data by 1 Hz.
        /// for sleep
        /// 1体动需扣除
        /// </summary>
        public List<double> BM_New { get; set; }
        /// <summary>
        /// 抑郁度 1 2 3
        /// </summary>
        public sbyte? Depression { get; set; }

        /// <summary>
        /// 视觉疲劳度 1 2 3
        /// </summary>
        public sbyte? VisualFatigue { get; set; }

        /// <summary>
        /// 疲劳度 1 2 3
        /// </summary>
        public sbyte? MentalFatigue { get; set; }

        /// <summary>
        /// 激励水平 0 1 2 3 4无
        /// </summary>
        public sbyte? JijiLevel { get; set; }

        /// <summary>
        /// 认知压力 1 2 3
        /// </summary>
        public sbyte? CognitiveStress { get; set; }

        /// <summary>
        /// 阻抗水平 0 1 2 3 4无
        /// </summary>
        public sbyte? ZuKangLevel { get; set; }

        /// <summary>
        /// 焦虑度 1 2 3
        /// </summary>
        public sbyte? Anxiety { get; set; }

        /// <summary>
        /// 紧张水平 0 1 2 3 4无
        /// </summary>
        public sbyte? JinZhangLevel { get; set; }
    }
    public class HandData1
    {
        /// <summary>
        /// Status is a double yet carries the codes 0, 1 or 2, so compare whole values.
        /// </summary>
        public double status { get; set; }//ECG推送状态，0-关闭 1-有心率 2-无心率
        public double time { get; set; }//当前状态刚刚改变的持续时间
    }
    /// <summary>
    /// A single bed-sensor sample, one value per signal, unlike the list-based hand data.
    /// </summary>
    public class BedData
    {
        public double BedHr { get; set; }
        public double BedBr { get; set; }
        public double BedBm { get; set; }
        public double BedShake { get; set; }
    }
}
