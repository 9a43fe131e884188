using SolsaTor.Core.Report;
using SolsaTor.Core.Report.Enums;

namespace SolsaTor.EvveVo.Controller
{
    public class SleepReport : ReportBase
    {
        /// <summary>
        /// 心率数据
        /// </summary>
        public string BedRealTimeComplexCollection { get; set; }


        public bool CalculateDataCompleted { get; set; }
        /// <summary>
        /// Period报告数据
        /// </summary>
        public string periodJson { get; set; }

        /// <summary>
        /// 翻身占比（翻身除以总翻身 ）
        /// </summary>
        public string movePoints { get; set; }

        /// <summary>
        /// 翻身姿势json（由高到低）{stage: 0, counts: 1, maxScale: 0.1}
        /// </summary>
        public string positionJson { get; set; }

        /// <summary>
        /// 咳嗽时间json
        /// </summary>
        public string coughJson { get; set; }

        /// <summary>
        /// 心率不齐数据数组
        /// </summary>
        public string heartWarn { get; set; }

        /// <summary>
        /// 呼吸暂停数据数组
        /// </summary>
        public string breathWarn { get; set; }

        /// <summary>
        /// 心率点图
        /// </summary>
        public string heartPoints { get; set; }

        /// <summary>
        /// 呼吸点图
        /// </summary>
        public string breathPoints { get; set; }

        public string mattressId { get; set; }

        public string userUuid { get; set; }

        public float sleepHour { get; set; }

        /// <summary>
        /// 状态变化Json
        /// </summary>
        public string statusJson { get; set; }

        /// <summary>
        /// 设备版本号
        /// </summary>
        public string mattressVersion { get; set; }

        /// <summary>
        /// 手机版本号
        /// </summary>
        public string phoneVersion { get; set; }

        #region 计算slepp_feedback_api数据
        /// <summary>
        /// period报告数据
        /// </summary>
        public string periodData { get; set; }

        public int heartAvg { get; set; } = 0;
        public int breathAvg { get; set; } = 0;

        public int moveAvg { get; set; } = 0;
        public int transAvg { get; set; } = 0;

        public int coughAvg { get; set; } = 0;

        /// <summary>
        /// 心率最大值
        /// </summary>
        public int heartMax { get; set; } = 0;
        /// <summary>
        /// 心率最小值
        /// </summary>
        public int heartMin { get; set; } = 0;
        /// <summary>
        /// 快速眼动--心率平均值
        /// </summary>
        public int fastHeartAvg { get; set; } = 0;
        /// <summary>
        /// 浅睡眠--心率平均值
        /// </summary>
        public int slowHeartAvg { get; set; } = 0;

        /// <summary>
        /// 报告产生设备
        /// </summary>
        public ReportDeviceType equipmentType { get; set; }
        #endregion
    }
}
