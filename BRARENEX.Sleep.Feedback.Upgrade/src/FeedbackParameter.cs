/*
 * Declares plain data types, all nested inside FeedbackParameter, plus delegate signatures. The
 * nested classes hold only auto-properties, with no validation and no logic. Users, sleep-stage
 * samples (a stage code with bed and hand readings) and sleep summaries come in; audio plans and
 * screen-display strings go out. The delegates are callback shapes that receive a list of
 * AudioPlan values or a display string. Unset properties keep language defaults: 0 for numbers,
 * null for strings, lists and nested objects, and DateTime.MinValue for times.
 */
using System;
using System.Collections.Generic;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    /// <summary>
    /// Has only an empty constructor, so it mainly acts as a container. Other code names these
    /// types through it, as the delegates below do with FeedbackParameter.AudioPlan.
    /// </summary>
    public class FeedbackParameter
    {
        public FeedbackParameter() { }


        /// <summary>
        /// Sex is an int, and Age and Weight are doubles. No ranges are checked, so zero or
        /// negative values pass through unchanged.
        /// </summary>
        public class UserInfo
        {

            public int Sex { get; set; }

            public double Age { get; set; }

            public double Weight { get; set; }
        }

        /// <summary>
        /// Bed_Info and Hand_Info are references that stay null until assigned, so readers should
        /// null-check them before reading bed or hand fields.
        /// </summary>
        public class SleepDate_Stages
        {

            public int Sleep_Stages { get; set; }

            public BedInfo Bed_Info { get; set; }

            public HandInfo Hand_Info { get; set; }

        }


        /// <summary>
        /// audio_type and audio_group are strings even though their codes are numeric, so
        /// comparisons must use the text form such as "1", not the number 1.
        /// </summary>
        public class Sleep_Audio
        {
            /// <summary>
            /// 音频名称 带后缀
            /// </summary>
            public string audio_name { get; set; }

            /// <summary>
            /// 音频时长
            /// </summary>
            public int duration { get; set; }

            /// <summary>
            /// 音频类型,1试听,2冥想,3助眠
            /// </summary>
            public string audio_type { get; set; }

            /// <summary>
            /// 音频类型,1试听,2冥想,3纯音
            /// </summary>
            public string audio_group { get; set; }

            /// <summary>
            /// 音频赫兹值
            /// </summary>
            public int audio_hz { get; set; }
            /// <summary>
            /// 音频序列号
            /// </summary>
            public int serial_number { get; set; }

        }

        public class DictionaryContent
        {
            public int ID { get; set; }
            public string Content { get; set; }

            /// <summary>
            /// 序列号
            /// </summary>
            public int serial_number { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public int group { get; set; }
            /// <summary>
            /// 语言
            /// </summary>
            public string language { get; set; }
        }


        /// <summary>
        /// Pairs an ID with a numeric Content, unlike DictionaryContent whose Content is a string.
        /// </summary>
        public class DictionaryVolumeContent
        {
            public int ID { get; set; }
            public double Content { get; set; }
        }


        public class AudioPlan
        {
            /// <summary>
            /// 声道
            /// </summary>
            public int AudioTrack { get; set; }

            /// <summary>
            /// 在第几秒播放
            /// </summary>
            public int PlanSeconds { get; set; }

            /// <summary>
            /// 操作
            /// </summary>
            public int Operation { get; set; }

            /// <summary>
            /// 音频文件名
            /// </summary>
            public string FileNameWithExtension { get; set; }

            /// <summary>
            /// 音量
            /// </summary>
            public double Volume { get; set; }
        }

        /// <summary>
        /// Neither list is created here, so both are null until assigned. Iterating them without a
        /// check would throw.
        /// </summary>
        public class AudioPlan_ScreenDisplays
        {
            /// <summary>
            /// 反馈计划
            /// </summary>
            public List<AudioPlan> AudioPlans { get; set; }

            /// <summary>
            /// 屏显
            /// </summary>
            public List<string> Screen_Displays { get; set; }

            /// <summary>
            /// 错误消息，只记录，无用
            /// </summary>
            public string ErrMessage { get; set; }
        }

        public class StateData
        {
            public int Index { get; set; }
            public int State { get; set; }
        }


        /// <summary>
        /// Has the same three members as SleepDate_Stages but is a separate type, so instances of
        /// one cannot be assigned to the other.
        /// </summary>
        public class SleepDate_Stages_Old
        {

            public int Sleep_Stages { get; set; }

            public BedInfo Bed_Info { get; set; }

            public HandInfo Hand_Info { get; set; }

        }



        public class BedInfo
        {

            public double Bed_Br_Ave { get; set; }

            public int Bed_Bm_Num { get; set; }

            public int Bed_Shake_Num { get; set; }

            public int Bed_Hr_Trend { get; set; }

            public int Bed_Br_Trend { get; set; }

            public int Bed_Bm_Trend { get; set; }
        }




        public class HandInfo
        {

            public double Lfn { get; set; }


            public double Hr_Ave { get; set; }
            public int Bm_Num { get; set; }


            public int Drowsiness_Level { get; set; }


            public int Fatigue_Level { get; set; }


            public int State_Level { get; set; }


            public int Brain_Activity_Level { get; set; }
            public int Emotional_Level { get; set; }


            public int Anxiety_Level { get; set; }


            public int Depression_Level { get; set; }


            public int ZuKang_Level { get; set; }

        }



        /// <summary>
        /// start_time and end_time default to DateTime.MinValue when not set. period_data is stored
        /// as a plain string.
        /// </summary>
        public class SleepSummaryData
        {
            /// <summary>    /// 开始时间    /// </summary>

            public DateTime start_time { get; set; }

            /// <summary>    /// 结束时间    /// </summary>

            public DateTime end_time { get; set; }

            /// <summary>
            /// 睡眠时长
            /// </summary>
            public double sleep_hour { get; set; }

            public double heart_avg { get; set; }
            public double breath_avg { get; set; }
            public double move_avg { get; set; }
            public double trans_avg { get; set; }
            public double cough_avg { get; set; }
            public double out_of_bed_avg { get; set; }

            public string period_data { get; set; }
        }

        /// <summary>
        /// Pairs a stage code with the DateTime it applies to.
        /// </summary>
        public class Period_Data
        {
            public int stages { get; set; }
            public DateTime time { get; set; }
        }



    }




    public delegate void Feedback_Handle(List<FeedbackParameter.AudioPlan> _return);

    /// <summary>
    /// _StopTime is an optional nullable int, so an invocation through this delegate type may omit
    /// it, and the target then receives null.
    /// </summary>
    public delegate void Feedback_Handle_Stop(List<FeedbackParameter.AudioPlan> _return
                                             , int? _StopTime = null);

    /// <summary>
    /// Mode_Displays_Handle and Mode_Displays_Handle1 have identical signatures but are distinct
    /// delegate types. One method fits both, but an instance of one cannot be stored in a variable
    /// of the other without wrapping.
    /// </summary>
    public delegate void Mode_Displays_Handle(string g_Mode_Displays);

    public delegate void Mode_Displays_Handle1(string g_Mode_Displays);

}
