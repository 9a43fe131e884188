using System.Collections.Generic;

namespace BRARENEX.Sleep
{
    /// <summary>
    /// 睡眠评估结果：every 10-second step of SleepAssessment writes its stage, the wristband or
    /// mattress readings of that step and the events found in it. The event lists hold only the
    /// events that ended in the step just computed, so callers add up their counts.
    /// </summary>
    public class SleepParameter
    {
        /// <summary>
        /// 睡眠分期 0-N3;1-N2;2-N1;3-REM;4-清醒;5-离床/未佩戴. Before the first step the subject is
        /// taken as awake.
        /// </summary>
        public int Sleep_Stages { get; set; } = 4;

        /// <summary>
        /// 错误信息, set when a step could not be computed from the buffered data.
        /// </summary>
        public string ErrMessage { get; set; }

        #region 心活环

        /// <summary>
        /// 手环分期特征值: mean heart rate of the step, 0 without a reading.
        /// </summary>
        public double Hand_Real_Time_Complex { get; set; }

        /// <summary>
        /// 手环翻身等级 (1 still ... 6, see Hand_Movements)
        /// </summary>
        public int Hand_Bm_Num { get; set; }

        /// <summary>
        /// 困倦度 -1 unrated, 0, 2 or 3
        /// </summary>
        public int Drowsiness_Level { get; set; }

        /// <summary>
        /// 疲劳水平 (MentalFatigue), 0 when the wristband gave none
        /// </summary>
        public int Fatigue_Level { get; set; }

        /// <summary>
        /// 状态水平 (JijiLevel)
        /// </summary>
        public int State_Level { get; set; }

        /// <summary>
        /// 脑活动水平 (CognitiveStress)
        /// </summary>
        public int Brain_Activity_Level { get; set; }

        /// <summary>
        /// 情绪水平 (JinZhangLevel)
        /// </summary>
        public int Emotional_Level { get; set; }

        /// <summary>
        /// 焦虑水平 (Anxiety)
        /// </summary>
        public int Anxiety_Level { get; set; }

        /// <summary>
        /// 抑郁水平 (Depression)
        /// </summary>
        public int Depression_Level { get; set; }

        /// <summary>
        /// 阻抗水平 (ZuKangLevel)
        /// </summary>
        public int ZuKang_Level { get; set; }

        #endregion

        #region 床垫

        /// <summary>
        /// 床垫分期特征值: mean heart rate of the step, 0 without a reading.
        /// </summary>
        public double Bed_Real_Time_Complex { get; set; }

        /// <summary>
        /// 床垫呼吸平均值 of the step, 0 without a reading
        /// </summary>
        public double Bed_Br_Ave { get; set; }

        /// <summary>
        /// 床垫体动数: seconds of the step with body movement (0 to 10)
        /// </summary>
        public int Bed_Bm_Num { get; set; }

        /// <summary>
        /// 床垫震动数: seconds of the step with shake (0 to 10)
        /// </summary>
        public int Bed_Shake_Num { get; set; }

        /// <summary>
        /// 趋势: 1 rising, -1 falling, 0 steady, comparing the last minute with the minute before
        /// </summary>
        public int Bed_Hr_Trend { get; set; }
        public int Bed_Br_Trend { get; set; }
        public int Bed_Bm_Trend { get; set; }

        /// <summary>
        /// 体动, 翻身, 咳嗽, 窦性心动过缓, 窦性心动过速 that ended in this step
        /// </summary>
        public List<Bed_Body_Movement> Bed_Body_Movement { get; set; }
        public List<Bed_Turn_Over> Bed_Turn_Over { get; set; }
        public List<Bed_Cough> Bed_Cough { get; set; }
        public List<Bed_Sinus_Bradycardia> Bed_Sinus_Bradycardia { get; set; }
        public List<Bed_Sinus_Tachycardia> Bed_Sinus_Tachycardia { get; set; }

        #endregion

        /// <summary>
        /// 二阶曲线结果: the fitted curve, one value per step of the series, and the indexes of its
        /// turning points, from 0 to the last step.
        /// </summary>
        public class TwoList
        {
            public List<double> two_wave_list { get; set; } = new List<double>();
            public List<int> two_index_list { get; set; } = new List<int>();
        }
    }
}
