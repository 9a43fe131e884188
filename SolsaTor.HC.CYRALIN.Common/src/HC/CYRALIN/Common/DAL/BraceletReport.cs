/*
 * Holds the data of one bracelet measurement session as a plain record derived from ReportBase. It
 * records who was measured, the session's start and end times, which device took the readings and
 * its category, and then many string-valued results. There are no methods. Code elsewhere fills
 * the properties and reads them back, so no call order has to be kept. Every result string starts
 * as an empty string rather than null, so a report built without a given result still returns a
 * usable value.
 */
using SolsaTor.Core.Report;
using SolsaTor.Core.Report.Enums;
using SQLite;
using System;

namespace SolsaTor.HC.CYRALIN.Common.DAL
{
    /// <summary>
    /// Adds session, device and result fields to the members inherited from ReportBase. userUuid
    /// and braceletId have no initializer, so they stay null until assigned. startTime and endTime
    /// default to DateTime.MinValue, and equipmentType defaults to the enum's zero value. A partly
    /// filled report keeps those defaults for any field that was never set.
    /// </summary>
    public class BraceletReport : ReportBase
    {
        #region 用户数据
        /// <summary>
        /// 用户唯一标识
        /// </summary>
        public string userUuid { get; set; }
        /// <summary>
        /// 检测开始时间
        /// </summary>
        public DateTime startTime { get; set; }
        /// <summary>
        /// 检测结束时间
        /// </summary>
        public DateTime endTime { get; set; }
        /// <summary>
        /// 设备标识
        /// </summary>
        public string braceletId { get; set; }
        #endregion
        /// <summary>
        /// 设备类别
        /// </summary>
        public ReportDeviceType equipmentType { get; set; }

        #region 心率与神经系统
        /// <summary>
        /// Each property in this block holds one measure as a single string rather than a typed
        /// list. The format inside the string is not defined or checked in this class, so the code
        /// that writes and reads it must agree on that format. The empty-string default means a
        /// missing measure reads as "", not null, and string operations on it do not throw.
        /// </summary>
        public string lfnCollection { get; set; } = string.Empty;
        public string lfnAvgCollection { get; set; } = string.Empty;
        public string heartRateCollection { get; set; } = string.Empty;
        public string bloodOxygenCollection { get; set; } = string.Empty;
        public string feverCollection { get; set; } = string.Empty;
        public string highJijiLevelCollection { get; set; } = string.Empty;
        public string visualFatigueCollection { get; set; } = string.Empty;
        public string flowCollection { get; set; } = string.Empty;
        public string mentalFatigueCollection { get; set; } = string.Empty;
        public string boredomCollection { get; set; } = string.Empty;
        public string lowAnxietyCollection { get; set; } = string.Empty;
        public string midAnxietyCollection { get; set; } = string.Empty;
        public string highAnxietyCollection { get; set; } = string.Empty;
        public string midZuKangLevelCollection { get; set; } = string.Empty;
        public string highZuKangLevelCollection { get; set; } = string.Empty;
        public string lowDepressionCollection { get; set; } = string.Empty;
        public string midDepressionCollection { get; set; } = string.Empty;
        public string highDepressionCollection { get; set; } = string.Empty;
        public string midJinZhangLevelCollection { get; set; } = string.Empty;
        public string highJinZhangLevelCollection { get; set; } = string.Empty;
        public string lowCognitiveStressCollection { get; set; } = string.Empty;
        public string highCognitiveStressCollection { get; set; } = string.Empty;
        public string lowEmotionalStressCollection { get; set; } = string.Empty;
        public string highEmotionalStressCollection { get; set; } = string.Empty;
        public string lowShiYingLevelCollection { get; set; } = string.Empty;
        public string midShiYingLevelCollection { get; set; } = string.Empty;
        public string highShiYingLevelCollection { get; set; } = string.Empty;
        public string ruminationCollection { get; set; } = string.Empty;
        public string worryCollection { get; set; } = string.Empty;
        public string typeACollection { get; set; } = string.Empty;
        public string worryTraitCollection { get; set; } = string.Empty;
        public string neuroticismCollection { get; set; } = string.Empty;
        public string anxietyTraitCollection { get; set; } = string.Empty;
        public string typeDCollection { get; set; } = string.Empty;
        public string highHeroinAddictionCollection { get; set; } = string.Empty;
        public string lowHeroinAddictionCollection { get; set; } = string.Empty;
        public string onLineGameAddictionCollection { get; set; } = string.Empty;

        /// <summary>
        /// This second group follows the same rule: one string per item, defaulting to empty.
        /// Nothing in this class validates the content or keeps it consistent with the other fields
        /// or with the session times.
        /// </summary>
        public string strokeCollection { get; set; } = string.Empty;
        public string heartFailureCollection { get; set; } = string.Empty;
        public string coronaryDiseaseCollection { get; set; } = string.Empty;
        public string diabetesType1Collection { get; set; } = string.Empty;
        public string diabetesType2Collection { get; set; } = string.Empty;
        public string chronicPainCollection { get; set; } = string.Empty;
        public string childrenEpilepsyCollection { get; set; } = string.Empty;
        public string adultEpilepsyCollection { get; set; } = string.Empty;
        public string nocturnalHypoglycemiaCollection { get; set; } = string.Empty;
        public string essentialHypertensionCollection { get; set; } = string.Empty;
        public string suddenCardiacDeathCollection { get; set; } = string.Empty;
        public string coronaryAtherosclerosisCollection { get; set; } = string.Empty;
        public string anginaCollection { get; set; } = string.Empty;
        public string erectileDysfunctionCollection { get; set; } = string.Empty;
        public string stimPainCollection { get; set; } = string.Empty;
        #endregion

        #region 心理学测试项目

        /// <summary>
        /// These last two results sit under their own region but are stored the same way as those
        /// above, as strings that default to empty.
        /// </summary>
        public string highCrossOutCollection { get; set; } = string.Empty;
        public string lowCrossOutCollection { get; set; } = string.Empty;
        #endregion
    }
}
