/*
 * Plain data classes for a mattress sleep report and its status entries, with no behavior of their
 * own. The report class maps its snake_case properties to camelCase JSON keys through Newtonsoft
 * attributes, so serialized text uses the attribute names, not the C# names. The status classes
 * have no attributes and serialize under their property names as written.
 */
using System;
using Newtonsoft.Json;
namespace EvveVo.DAL
{
    /// <summary>
    /// Only the two times are DateTime values; every other field is a raw string holding either
    /// pipe-separated points or embedded JSON text, which callers must parse themselves, since
    /// nothing here checks the format.
    /// </summary>
    public class MattressReportBase
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        [JsonProperty(PropertyName = "startTime")]
        public DateTime start_time { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [JsonProperty(PropertyName = "endTime")]
        public DateTime end_time { get; set; }

        /// <summary>
        /// 睡眠段数据 
        /// </summary>
        [JsonProperty(PropertyName = "periodJson")]
        public string period_json { get; set; }

        /// <summary>
        /// 呼吸心跳每一分钟的点｜隔开。例如:0|12|13|4| 每位分别代表分钟序列的心率值,或者每一位代表0.5分钟的心率值
        /// </summary>
        [JsonProperty(PropertyName = "movePoints")]
        public string move_points { get; set; }

        /// <summary>
        /// 体位，翻身次数
        /// </summary>
        [JsonProperty(PropertyName = "positionJson")]
        public string position_json { get; set; }

        /// <summary>
        /// 咳嗽
        /// </summary>
        [JsonProperty(PropertyName = "coughJson")]
        public string cough_json { get; set; }

        /// <summary>
        /// 心率警告
        /// </summary>
        [JsonProperty(PropertyName = "heartWarn")]
        public string heart_warn { get; set; }

        /// <summary>
        /// 呼吸警告
        /// </summary>
        [JsonProperty(PropertyName = "breathWarn")]
        public string breath_warn { get; set; }

        /// <summary>
        /// 呼吸心跳每一分钟的点｜隔开。例如:0|1|2|3| 每位分别代表分钟序列的心率值,或者每一位代表0.5分钟的心率值
        /// </summary>
        [JsonProperty(PropertyName = "heartPoints")]
        public string heart_points { get; set; }

        /// <summary>
        /// 呼吸心跳每一分钟的点｜隔开。例如:0|1|2|3| 每位分别代表分钟序列的心率值,或者每一位代表0.5分钟的心率值
        /// </summary>
        [JsonProperty(PropertyName = "breathPoints")]
        public string breath_points { get; set; }
    }

    public class StatusData1
    {
        public int status { get; set; }
        /// <summary>
        /// Holds a list of spans, unlike StatusData2 and StatusData3, which hold a single TimeSpan;
        /// it stays null until assigned.
        /// </summary>
        public System.Collections.Generic.List<TimeSpan> time { get; set; }
    }

    /// <summary>
    /// Adds heart-rate average, minimum and maximum as doubles to the inherited status and span
    /// list.
    /// </summary>
    public class HeartWarnStatusData : StatusData1
    {
        public double hrAvg { get; set; }
        public double hrMin { get; set; }
        public double hrMax { get; set; }

        /// <summary>
        /// 持续时间
        /// </summary>
        public int hrTimes { get; set; }
    }

    public class StatusData2
    {
        public int status { get; set; }
        public TimeSpan time { get; set; }
    }

    /// <summary>
    /// Same shape as StatusData2 with an added integer count.
    /// </summary>
    public class StatusData3
    {
        public int status { get; set; }
        public int num { get; set; }
        public TimeSpan time { get; set; }
    }
}
