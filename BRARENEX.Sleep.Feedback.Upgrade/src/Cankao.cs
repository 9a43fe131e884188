/*
 * Builds timed multi-track audio plans for a sleep-guidance session, and runs a one-second clock
 * that raises on-screen stage texts. The constructor loads the audio catalogue and can replace the
 * shared text and volume tables. Initialization then schedules the opening tracks for the chosen
 * mode and starts the display thread. Each later Get_Audio_Plant call receives a stage record,
 * classifies the stage from the accumulated stage, Lfn and level lists, and appends play or volume
 * actions to _return, which is returned with the screen texts. The caller's thread and the display
 * thread share the pending display dictionary and g_Working_Time under g_Displays_Lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    /// <summary>
    /// Tracks are numbered 1 to 5 in every AudioPlan. The five volume lists below hold one entry
    /// per track at index track minus 1, which is why the code writes _Audio_Volume[4 - 1] for
    /// track 4.
    /// </summary>
    public class Cankao : FeedbackParameter
    {
        /// <summary>
        /// Runs Mode_Displays. It is replaced on each successful Initialization and stopped by
        /// Dispose.
        /// </summary>
        Thread threadMode_Displays;
        /// <summary>
        /// Loop flag for the display thread and guard against a second start. Initialization sets
        /// it and Dispose clears it; while it is true, Initialization returns null.
        /// </summary>
        bool IsDo = false;
        /// <summary>
        /// Serialises access to g_lstTime_Mode_Displays and g_Working_Time between the display
        /// thread and the public entry points.
        /// </summary>
        readonly object g_Displays_Lock = new object();

        /// <summary>
        /// Text handed to Mode_Displays_Event on the current tick; empty when nothing new is due.
        /// </summary>
        string g_Mode_Displays = ""; //需要传入的状态
        /// <summary>
        /// Last text actually raised. A due entry whose text equals it is raised as an empty string
        /// instead, so the same stage text is not shown twice in a row.
        /// </summary>
        string g_Mode_Displays_Valid = ""; //需要传入的状态
        /// <summary>
        /// Pending display texts, keyed by the g_Working_Time second at which they fall due. Code
        /// that adds a key and then sets g_Working_Time to 0 makes that key an offset from now.
        /// Dictionary.Add throws if the same key is already pending.
        /// </summary>
        Dictionary<int, string> g_lstTime_Mode_Displays = new Dictionary<int, string>(); //需要传入的状态时间触点
        /// <summary>
        /// Seconds counted by the display thread since the last reset.
        /// </summary>
        int g_Working_Time = 0; //需要传入的状态

        UserInfo _user_info = new UserInfo();
        /// <summary>
        /// Catalogue deserialized in the constructor. Every audio list below is a filtered,
        /// serial-ordered selection from it.
        /// </summary>
        List<FeedbackParameter.Sleep_Audio> _Sleep_Audio = new List<FeedbackParameter.Sleep_Audio>();
        int _Device_Type = 1; //1:耳机；
        int _Mode = 4; //1:导入模式;2:助眠模式;3:激活大脑;4:睡眠模式;5:抬头纹;6:情绪镇定;7:倍频模式、白噪模式、倍频+白噪模式.
        /// <summary>
        /// Pain type 1 to 5 and level, used only by mode 2 to build a TT group name.
        /// </summary>
        int _Mode_Pain = 1;
        int _Pain_Level = 1;

        /// <summary>
        /// Session length in minutes. Sample-based checks multiply it by 6 because each stage
        /// sample counts as 10 seconds; for example, 20 minutes is 120 samples.
        /// </summary>
        int _TrainTime = 20;
        /// <summary>
        /// When true, Get_Audio_Plant replaces the plan with the wake-up sequence six minutes
        /// before the end of the session.
        /// </summary>
        bool _isAutoWakeUp = true;

        /// <summary>
        /// Per-track volume lists, filled by Initialization from Audio_Volume keys 1-5, 6-10,
        /// 11-15, 16-20 and 21-25 in that order. _Audio_Volume is the live level that every ramp
        /// reads and updates, and _Audio_Volume_Reduce is the step size per ramp tick. The two Keep
        /// lists are the floors or targets for the import and sleep-aid stages.
        /// </summary>
        List<double> _Audio_Volume_Start = new List<double>();
        List<double> _Audio_Volume = new List<double>();
        List<double> _Audio_Volume_Reduce = new List<double>();
        List<double> _Audio_Import_Volume_Keep = new List<double>();
        List<double> _Audio_Aid_Volume_Keep = new List<double>();

        /// <summary>
        /// Start offsets in seconds per track. The plans set them to 0 except index 4, which is set
        /// to 5; only index 1 is read when scheduling.
        /// </summary>
        int[] vStartTime = new int[5] { 0, 0, 0, 0, 0 };

        /// <summary>
        /// Catalogue subsets selected per mode by audio_type and audio_group, each sorted by
        /// serial_number. Most schedulers pick an entry with Random.Next(0, Count), which returns 0
        /// for an empty list, so each subset used needs at least one entry or the indexing throws.
        /// </summary>
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_VA = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_NMV = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_BB = new List<FeedbackParameter.Sleep_Audio>();
        /// <summary>
        /// BB entries for the Lfn level currently chosen by First_BBT or BBT_Change.
        /// </summary>
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_BB_Now = new List<FeedbackParameter.Sleep_Audio>();
        /// <summary>
        /// HXYD voice entries, matched by audio_group against the A or B group of the first BB
        /// track.
        /// </summary>
        List<FeedbackParameter.Sleep_Audio> _lst_HXYD = new List<FeedbackParameter.Sleep_Audio>();

        List<FeedbackParameter.Sleep_Audio> _lst_Audio_BB_TS = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_0 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_1 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_2 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_3 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_4 = new List<FeedbackParameter.Sleep_Audio>();
        /// <summary>
        /// Gate for DingWei_Change; it starts false.
        /// </summary>
        bool isDingWei = false;
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_5 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_6 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_E_E_7 = new List<FeedbackParameter.Sleep_Audio>();

        List<FeedbackParameter.Sleep_Audio> _lst_Audio_SPA_1 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_SPA_2 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_SPA_3 = new List<FeedbackParameter.Sleep_Audio>();

        List<FeedbackParameter.Sleep_Audio> _lst_Audio_SPA = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_N = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_M_1 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_M_2 = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_JL = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_JL_B = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_JL_C = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_HX_A = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_HX_B = new List<FeedbackParameter.Sleep_Audio>();
        List<FeedbackParameter.Sleep_Audio> _lst_Audio_JY = new List<FeedbackParameter.Sleep_Audio>();

        /// <summary>
        /// Random value from 1 to 10 chosen at plan time. Odd values prefer BB group A and even
        /// values prefer group B, falling back to the other group when the preferred one has no 3
        /// hz entry.
        /// </summary>
        int g_Audio_BBT_Type = 1;
        int g_Audio_E_Type = 1;

        /// <summary>
        /// Plan second at which the opening voice on track 5 is treated as over. The feedback logic
        /// and AI_Voice_Interaction compare it with the sample count times 10, so no stage-driven
        /// action happens before it.
        /// </summary>
        int _AudioTrack_5_Finish_Times = 0;

        SleepDate_Stages _sleepDate_Stages = new SleepDate_Stages();

        /// <summary>
        /// Read as histories with the newest sample last. The stage thresholds used are 0-1, 0-2,
        /// 0-3 and 4 and above, and some checks exclude -1.
        /// </summary>
        List<int> _Sleep_Stages = new List<int>();
        /// <summary>
        /// Heart values. Get_Audio_Plant runs the stage logic only when the last one is neither -1
        /// nor 0, and their count drives the auto wake-up timing.
        /// </summary>
        List<double> _lst_Hand_Hr_Ave = new List<double>();
        List<int> _lst_Hand_Bm_Num = new List<int>();

        /// <summary>
        /// Lfn values, averaged by First_BBT over all samples and by BBT_Change and the refreshing
        /// tests over recent windows.
        /// </summary>
        List<double> _lst_Hand_Lfn = new List<double>();
        /// <summary>
        /// Current BB Lfn level: 1, 2 or 3. First_BBT sets it from the mean Lfn, and outside mode 7
        /// BBT_Change limits each change to one level.
        /// </summary>
        double g_Lfn_Level = 2;
        /// <summary>
        /// Lfn sample window: 50 - 32 = 18 samples, which is 180 seconds at 10 seconds per sample.
        /// </summary>
        int _Windows_Lfn = 50 - 32;
        /// <summary>
        /// Window passed to BBT_Change by the active stage: 18 in calm and ready stages, 30 in the
        /// import stage and 48 in the sleep-aid stage. It also sets the interval until the next
        /// track 4 prompt.
        /// </summary>
        int _Windows_Lfn_Change = 50 - 32;

        /// <summary>
        /// Per-sample levels. The last value of each gates the refreshing tests and the E_E_0
        /// prompts, and First_Calm_Period acts when exactly 12 brain-activity entries exist.
        /// </summary>
        List<int> _lst_Drowsiness_Level = new List<int>();
        List<int> _lst_Brain_Activity_Level = new List<int>();

        /// <summary>
        /// Cleared once the first deep-sleep stage is reached; after that, the second rule set in
        /// Feedback_Real_CalculationData applies on every call.
        /// </summary>
        bool isFirstSleep = true; //是否第一次睡眠
        bool isDeepSleep = false; //是否是深睡期

        /// <summary>
        /// Stage name chosen by Feedback_Real_CalculationData and matched by string in its
        /// dispatch. It is a field, so when no rule assigns it on a call, the previous name is
        /// dispatched again.
        /// </summary>
        string _Now_Stages = "平静期";

        /// <summary>
        /// Six-sample window. The refreshing checks compare the mean of the last 6 Lfn values with
        /// the mean of the 6 before them.
        /// </summary>
        int _Windows_1 = 50 - 44;
        /// <summary>
        /// 0 means not refreshing; 1 and 2 mean refreshing was entered at 60 and 78 samples; 3
        /// means the session returned to sleep aid.
        /// </summary>
        int is_Enter_Refreshing = 0;

        bool is_Suspected_Ready = false; //是否为疑似入眠准备
        /// <summary>
        /// Step of 0.05 used by BM_Up_Volume and BM_Down_Volume for tracks 1 and 4.
        /// </summary>
        double _Audio_Volume_BM = 0.05; //体动改变音量值

        bool is_Import_Period_Start = false; //导入期是否正常进入

        /// <summary>
        /// Set on the first sample past the opening voice, so First_BBT runs exactly once.
        /// BBT_Change also uses it to start counting toward ZhuMian_Change.
        /// </summary>
        bool is_hrv_bbt = false; //是否已经进入了hrv倍频提示

        bool is_first_hrv_bbt = true; //是否是第一次启动倍频
        /// <summary>
        /// Counts BBT_Change calls after First_BBT. The first two calls only increment it; from the
        /// third call on, ZhuMian_Change runs.
        /// </summary>
        int first_hrv_bbt_num = 0; //执行倍频的次数

        /// <summary>
        /// Screen text per AI state, keyed as "group.serial". The dictionary is static, so a
        /// constructor given AI JSON clears and refills it for every instance of the class.
        /// </summary>
        static Dictionary<string, string> AI_Screen_Display = new Dictionary<string, string>()
        {
            {"1.4" ,"思考活动：放空。"},
            {"1.3" ,"思考活动：有些活跃。"},
            {"1.2" ,"大脑活动：比较活跃。"},
            {"1.1" ,"思考活动：比较活跃。"},
            {"2.4" ,"情绪波动：无。"},
            {"2.3" ,"情绪波动：轻微。"},
            {"2.2" ,"情绪波动：有些。"},
            {"2.1" ,"情绪波动：明显。"},
            {"3.4" ,"紧张状态：无。"},
            {"3.3" ,"紧张状态：轻度。"},
            {"3.2" ,"紧张状态：中度。"},
            {"3.1" ,"紧张状态：重度。"},
            {"4.4" ,"低落状态：无。"},
            {"4.3" ,"低落状态：轻微。"},
            {"4.2" ,"低落状态：有些。"},
            {"4.1" ,"低落状态：明显。"},
            {"5.4" ,"疲劳状态：无。"},
            {"5.3" ,"疲劳状态：轻度。"},
            {"5.2" ,"疲劳状态：中度。"},
            {"5.1" ,"疲劳状态：重度。"},
            {"6.4" ,"配合程度：高。"},
            {"6.2" ,"配合程度：中。"},
            {"6.1" ,"配合程度：低。"},
            {"7.2" ,"情感活动：内心无奈。"},
            {"7.1" ,"情感活动：内心抵触。"},
            {"8.1" ,"体动情况：多。"},
        };

        /// <summary>
        /// Texts returned as Screen_Displays. AI_Voice_Interaction replaces this list on each call.
        /// </summary>
        List<string> lst_AI_Screen_Display = new List<string>();

        /// <summary>
        /// The two state entries broadcast in the last round; they are excluded from the next
        /// round's pick.
        /// </summary>
        List<StateData> lst_StateData_History = new List<StateData>();

        /// <summary>
        /// Default volumes keyed 1-25, in five groups with one value per track, read in order by
        /// Initialization. The dictionary is static, so volume JSON given to any constructor
        /// replaces the values for all instances. That JSON must then supply every ID from 1 to 25,
        /// or Initialization throws KeyNotFoundException.
        /// </summary>
        static Dictionary<int, double> Audio_Volume = new Dictionary<int, double>()
        {
            {1, 0.7}, //音轨 1 音量
            {2, 0.2 }, //音轨 2 音量
            {3, 0.15 }, //音轨 3 音量
            {4, 1.0 }, //音轨 4 音量
            {5,0.3}, //音乐音频 背景M1 5音量
            {6, 0.7}, //音轨A 1_1 vol
            {7, 0.2 }, //音轨B 1_1 vol
            {8, 0.15 }, //音轨C 1_2 vol
            {9, 1.0 }, //音轨D 1_2 vol
            {10,0.3}, //音乐音频 背景M1 5_1vol
            {11,0.03 }, //音轨 ---BBT 1_1 VOL
            {12,0.01 }, //音轨 ---XY 2_1 VOL
            {13,0.01 }, //音轨 ---BBT 1-2 VOL
            {14,0.04 }, //音轨 ---XY 2-2 VOL
            {15,0.3}, //背景 5_2 VOL
            //Mode 6
            {16,0.5 },
            {17,0.1 },
            {18,0.1 },
            {19,0.8 },
            {20,0 },
            {21,0.2 },
            {22,0 },
            {23,0 },
            {24,0.2 },
            {25,0 },
        };

        /// <summary>
        /// Stage texts raised by the display thread, looked up by stage code.
        /// </summary>
        static Dictionary<string, string> AI_Mode_Displays = new Dictionary<string, string>()
        {
            {"1.1", "自然音效"},
            {"1.2", "欢迎引导"},
            {"1.3", "背景乐音"},
            {"1.4", "****"},
            {"1.5.1", "状态调整"},
            {"1.5.2.1", "干扰思维"},
            {"1.5.2.2", "平复焦虑"},
            {"1.6", "睡意诱发，快速助眠"},
            {"1.7", "入睡导入"},
            {"1.8", "静音勿扰"},
            {"1.9", "唤醒"},
            {"1.10", "激活大脑"},
        };

        /// <summary>
        /// Actions built for the current call. It is cleared at each plan build and at the start of
        /// each feedback calculation, and handed out as AudioPlans.
        /// </summary>
        List<AudioPlan> _return = new List<AudioPlan>();

        /// <summary>
        /// A single result object, filled again and returned on every call.
        /// </summary>
        AudioPlan_ScreenDisplays audioPlan_ScreenDisplays = new AudioPlan_ScreenDisplays();

        List<DictionaryContent> _lst_dictionaryContents = new List<DictionaryContent>();
        List<DictionaryVolumeContent> _lst_dictionaryVolumeContents = new List<DictionaryVolumeContent>();

        /// <summary>
        /// Alternation state for DingWei_Change. The play and stop counters grow by 10 per call and
        /// are compared with their random targets.
        /// </summary>
        bool is_DingWei_Play = true;
        int DingWei_Time_Play_All = 0;
        int DingWei_Time_Play = 0;
        int DingWei_Time_Stop_All = 0;
        int DingWei_Time_Stop = 0;
        /// <summary>
        /// ZhuMian_Time_Play counts seconds since the last track 4 prompt, and
        /// ZhuMian_Time_Play_All is the target. With a target of 0, the next ZhuMian_Change call
        /// prompts at once.
        /// </summary>
        int ZhuMian_Time_Play_All = 0;
        int ZhuMian_Time_Play = 0;
        /// <summary>
        /// Second within the First_BBT plan at which track 1 starts, after any HXYD voice.
        /// First_Calm_Period and the first ZhuMian_Change place their prompts from it.
        /// </summary>
        int int_HXYD = 0;
        /// <summary>
        /// Set when the wake-up plan starts. From then on, the display thread raises only the "唤醒"
        /// and "激活大脑" texts.
        /// </summary>
        bool is_WakeUp_Start = false;
        /// <summary>
        /// True when mode 4 chose the VA_7 opening voice. It skips the NMV serial 3 voice in
        /// Initialization_Plan_Detailed_4 and the HXYD voice in First_BBT.
        /// </summary>
        bool is_301_VA = false;
        /// <summary>
        /// Mode 7 marker for BBT_Change. The value 2 lets the first window switch unconditionally,
        /// after which it becomes 3.
        /// </summary>
        int int_BBT_Times = 2;

        /// <summary>
        /// Stores the session settings and deserializes the audio catalogue. Optional JSON strings
        /// that are not empty replace the static display and volume tables before Initialization
        /// reads them.
        /// </summary>
        public Cankao(UserInfo vUserInfo, string vAudioJson,
            string vAIJson = "", int vDevice_Type = 1, string vAudioVolumeJson = "", int vMode = 4, 
            int vTrainTime = 20, bool vAutoWakeUp = true, int vMode_Pain = 5, int vPain_Level = 1)
        {
            _user_info = vUserInfo;
            // The catalogue JSON is required, because every audio selection later filters this
            // list.
            _Sleep_Audio = JsonConvert.DeserializeObject<List<Sleep_Audio>>(vAudioJson);
            _Device_Type = vDevice_Type;
            _Mode = vMode;

            _Mode_Pain = vMode_Pain;
            _Pain_Level = vPain_Level;

            _TrainTime = vTrainTime;

            _isAutoWakeUp = vAutoWakeUp;
            if (vAIJson != "")
            {
                // The one-element list lets the same loop body refill the shared dictionary in
                // place.
                var tmpAI_Screen_Display_List = new List<Dictionary<string, string>>() { AI_Screen_Display };
                _lst_dictionaryContents = JsonConvert.DeserializeObject<List<DictionaryContent>>(vAIJson);
                for (var i = 0; i < tmpAI_Screen_Display_List.Count; i++)
                {
                    var lstDict = new List<DictionaryContent>();
                    // Only CHS rows are kept, ordered by ID. Each becomes the key
                    // group.serial_number; for example, group 3 with serial 2 gives "3.2".
                    // Dictionary.Add throws on a repeated key, so two CHS rows with the same pair
                    // end construction with an exception.
                    lstDict = _lst_dictionaryContents.Where(t => t.language == "CHS").ToList().OrderBy(x => x.ID).ToList();
                    // Clearing first means the built-in texts are dropped completely rather than
                    // merged.
                    tmpAI_Screen_Display_List[i].Clear();
                    for (var y = 0; y < lstDict.Count; y++)
                    {
                        tmpAI_Screen_Display_List[i].Add(lstDict[y].group.ToString() + "." + lstDict[y].serial_number.ToString(), lstDict[y].Content);
                    }
                }
            }

            if (vAudioVolumeJson != "")
            {
                var tmpAudio_Volume_List = new List<Dictionary<int, double>>() { Audio_Volume };
                _lst_dictionaryVolumeContents = JsonConvert.DeserializeObject<List<DictionaryVolumeContent>>(vAudioVolumeJson);
                for (var i = 0; i < tmpAudio_Volume_List.Count; i++)
                {
                    var lstDict = new List<DictionaryVolumeContent>();
                    lstDict = _lst_dictionaryVolumeContents.ToList().OrderBy(x => x.ID).ToList();
                    tmpAudio_Volume_List[i].Clear();
                    for (var y = 0; y < lstDict.Count; y++)
                    {
                        tmpAudio_Volume_List[i].Add(lstDict[y].ID, Convert.ToDouble(lstDict[y].Content));
                    }
                }
            }

        }

        /// <summary>
        /// Loads the five volume groups, builds the opening plan for _Mode under the display lock,
        /// then starts the display thread once. Returns the plan and screen texts, or null when the
        /// plan is empty or the thread is already running. The plan is rebuilt before the running
        /// check, so a repeat call still rewrites _return but returns null.
        /// </summary>
        public AudioPlan_ScreenDisplays Initialization()
        {
            var i = 0;
            //音量初始值放入集合
            for (i = 1; i < 6; i++)
            {
                // Indices 1 to 5 read the track start levels; the following loops read keys 6-10,
                // 11-15, 16-20 and 21-25, so list index 0 is always track 1.
                _Audio_Volume_Start.Add(Audio_Volume[i]);
            }
            //音量停止调整值放入集合——阶段调整后保持值
            for (i = 6; i < 11; i++)
            {
                _Audio_Volume.Add(Audio_Volume[i]);
            }
            //音量渐变值放入集合
            for (i = 11; i < 16; i++)
            {
                _Audio_Volume_Reduce.Add(Audio_Volume[i]);
            }
            //导入期保留音量值放入集合
            for (i = 16; i < 21; i++)
            {
                _Audio_Import_Volume_Keep.Add(Audio_Volume[i]);
            }
            //睡眠期保留音量值放入集合
            for (i = 21; i < 26; i++)
            {
                _Audio_Aid_Volume_Keep.Add(Audio_Volume[i]);
            }
            // The plan builders add display keys, which the display thread may be reading if it is
            // already running.
            lock (g_Displays_Lock)
            {
            switch (_Mode)
            {
                case 1:
                    Initialization_Plan_1();
                    break;
                case 2:
                    Initialization_Plan_2();
                    break;
                case 3:
                    Initialization_Plan_3();
                    break;
                case 4:
                    Initialization_Plan_4();
                    break;
                case 5:
                    Initialization_Plan_5();
                    break;
                case 6:
                    Initialization_Plan_6();
                    break;
                case 7:
                    // Mode 7 lowers track 4. With defaults, the start and current levels of 1.0
                    // become 0.7, and the import-keep level of 0.8 becomes 0.2.
                    _Audio_Volume_Start[4 - 1] = Math.Round(_Audio_Volume_Start[4 - 1] - 0.3, 2);
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - 0.3, 2);
                    _Audio_Import_Volume_Keep[4 - 1] = Math.Round(_Audio_Import_Volume_Keep[4 - 1] - 0.6, 2);
                    Initialization_Plan_7();
                    break;
                // Unknown modes build the mode 4 plan. _Mode keeps its value, and later code only
                // compares it with 7.
                default:
                    Initialization_Plan_4();
                    break;
            }
            }
            if (IsDo == true)
            {
                return null;
            }
            else
            {
                IsDo = true;

                if (threadMode_Displays != null)
                {
                    if (threadMode_Displays.IsAlive == true)
                    {
                        threadMode_Displays.Abort();
                    }
                }
                threadMode_Displays = null;
                // The thread starts after the lock is released, so its first tick sees every key
                // the plan builder added.
                threadMode_Displays = new Thread(Mode_Displays);
                threadMode_Displays.Start();
                // Modes whose builder schedules nothing return null, even though the display
                // thread is now running.
                if (_return != null && _return.Count != 0)
                {
                    audioPlan_ScreenDisplays.AudioPlans = _return;
                    audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                    audioPlan_ScreenDisplays.ErrMessage = "";
                    return audioPlan_ScreenDisplays;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Clearing IsDo ends the display loop at its next check, which can be up to a second away
        /// because of the Sleep. The thread is also aborted if it is still alive.
        /// </summary>
        public void Dispose()
        {
            this.IsDo = false;
            if (threadMode_Displays != null)
            {
                if (threadMode_Displays.IsAlive == true)
                {
                    threadMode_Displays.Abort();
                }
            }
        }

        /// <summary>
        /// This is the display clock. Each loop counts one second of g_Working_Time. When the
        /// earliest scheduled key equals that counter, the loop raises its text once, and it raises
        /// an empty string on every other second. The dictionary is read and replaced here while
        /// other methods add to it and reset g_Working_Time from the caller's thread, all under
        /// g_Displays_Lock.
        /// </summary>
        private void Mode_Displays()
        {
            try
            {
                while (IsDo)
                {
                    lock (g_Displays_Lock)
                    {
                    if (g_lstTime_Mode_Displays.Count > 0)
                    {
                        // The dictionary is rebuilt in key order every second, so First() is the
                        // earliest pending time. An entry whose key is already below
                        // g_Working_Time fires late instead of blocking later entries.
                        g_lstTime_Mode_Displays = g_lstTime_Mode_Displays.OrderBy(x => x.Key).ToDictionary(x => x.Key, y => y.Value);
                        if (g_lstTime_Mode_Displays.First().Key <= g_Working_Time)
                        {
                            // Only a text that differs from the last raised one goes out; a repeat
                            // makes this tick raise an empty string.
                            if (g_Mode_Displays_Valid != g_lstTime_Mode_Displays.First().Value)
                            {
                                g_Mode_Displays = g_lstTime_Mode_Displays.First().Value;
                                g_Mode_Displays_Valid = g_Mode_Displays;
                                // During the wake-up sequence, every other due text is still
                                // consumed but is raised as empty, so only the two wake texts
                                // reach the screen.
                                if (is_WakeUp_Start == true)
                                {
                                    if (g_Mode_Displays != "唤醒" && g_Mode_Displays != "激活大脑")
                                    {
                                        g_Mode_Displays = "";
                                    }
                                }
                            }
                            else
                            {
                                g_Mode_Displays = "";
                            }
                            // A matched entry is removed only while someone is subscribed. With no
                            // subscriber, the first entry stays until a subscriber attaches.
                            if (Mode_Displays_Event != null)
                            {
                                g_lstTime_Mode_Displays.Remove(g_lstTime_Mode_Displays.First().Key);
                            }
                        }
                        else
                        {
                            g_Mode_Displays = "";
                        }
                    }
                    else
                    {
                        g_Mode_Displays = "";
                    }
                    }
                    // Raised outside the lock every second, so subscribers get a call each second,
                    // usually with an empty string.
                    if (Mode_Displays_Event != null)
                    {
                        Mode_Displays_Event(g_Mode_Displays);
                    }
                    lock (g_Displays_Lock)
                    {
                        // Incremented under the lock because reset code on the caller's thread
                        // also writes this value.
                        g_Working_Time++;
                    }
                    // The loop is paced by Sleep, so one tick here lasts a second plus the time
                    // spent under the lock and in handlers.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Receives the display text once per second on the display thread, not on the caller's
        /// thread.
        /// </summary>
        public event Mode_Displays_Handle Mode_Displays_Event;

        /// <summary>
        /// Mode 1: picks JL tracks and the VA_1 opening voice, then schedules a slight fade of
        /// tracks 2 and 3 over the session.
        /// </summary>
        private void Initialization_Plan_1()//导入模式倍频助眠音乐
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            // JL groups A, B and C feed the two layouts chosen in Initialization_Plan_Detailed_1.
            _lst_Audio_JL = _Sleep_Audio.Where(t => t.audio_type == "JL" && t.audio_group == "A").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_JL_B = _Sleep_Audio.Where(t => t.audio_type == "JL" && t.audio_group == "B").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_JL_C = _Sleep_Audio.Where(t => t.audio_type == "JL" && t.audio_group == "C").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_1").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_1();
            List<int> lst_i = new List<int>();
            lst_i.Add(2);
            lst_i.Add(3);
            // Down_Volume_Other reads _Audio_Volume, so tracks 2 and 3 fade from the levels loaded
            // from keys 6-10, not from the start levels.
            Down_Volume_Other(lst_i);
        }

        private void Initialization_Plan_Detailed_1()
        {
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;
            int m, n;
            r = new Random();
            var JLAudio_Type = 0;
            Random rType = new Random();
            // rType.Next(0, 2) gives 0 or 1. A 0 plays one group A JL file on track 2; a 1 plays a
            // group B file on track 2 and a group C file on track 3. Both choices start at second
            // 0.
            JLAudio_Type = rType.Next(0, 2);
            switch (JLAudio_Type)
            {
                case 0:
                default:
                    i = r.Next(0, _lst_Audio_JL.Count);
                    Audio_Play_Change(2, tmp_Audio_Seconds, _lst_Audio_JL[i].audio_name, _Audio_Volume_Start[2 - 1]);
                    break;
                case 1:
                    i = r.Next(0, _lst_Audio_JL_B.Count);
                    Audio_Play_Change(2, tmp_Audio_Seconds, _lst_Audio_JL_B[i].audio_name, _Audio_Volume_Start[2 - 1]);
                    i = r.Next(0, _lst_Audio_JL_C.Count);
                    Audio_Play_Change(3, tmp_Audio_Seconds, _lst_Audio_JL_C[i].audio_name, _Audio_Volume_Start[3 - 1]);
                    break;
            }

            //音轨5开场语音 
            tmp_Audio_Seconds = tmp_Audio_Seconds + vStartTime[1] + 5;
            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);


        }

        #region 舒缓呵护模式
        /// <summary>
        /// Mode 2: selects TT files for the pain type and level plus a VA_2 voice, then fades track
        /// 1 slightly over the session.
        /// </summary>
        private void Initialization_Plan_2()
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            string strMode_Pain = "";

            // _Mode_Pain values 1 to 5 map to A to E, and any other value maps to E. With
            // _Pain_Level appended, pain type 2 and level 3 select group "B3".
            switch (_Mode_Pain)
            {
                case 1:
                    strMode_Pain = "A";
                    break;
                case 2:
                    strMode_Pain = "B";
                    break;
                case 3:
                    strMode_Pain = "C";
                    break;
                case 4:
                    strMode_Pain = "D";
                    break;
                case 5:
                    strMode_Pain = "E";
                    break;
                default:
                    strMode_Pain = "E";
                    break;
            }
            _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "TT" && t.audio_group == strMode_Pain + _Pain_Level.ToString()).ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_2").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_2();
            List<int> lst_i = new List<int>();

            lst_i.Add(1);
            Down_Volume_Other(lst_i);
        }

        private void Initialization_Plan_Detailed_2()
        {
            // Plays a random TT file on track 1 at second 0 and the opening voice on track 5 two
            // to five seconds later; Random.Next(2, 6) excludes 6.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;

            r = new Random();
            i = r.Next(0, _lst_Audio_BB.Count);
            Audio_Play_Change(1, tmp_Audio_Seconds, _lst_Audio_BB[i].audio_name, _Audio_Volume_Start[1 - 1]);

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);

            //开场语音
            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);
        }

        #endregion

        #region 激活大脑模式
        /// <summary>
        /// Mode 3: the same layout as mode 2, with HN group A on track 1 and a VA_3 voice.
        /// </summary>
        private void Initialization_Plan_3()
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "HN" && t.audio_group == "A").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_3").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_3();
            List<int> lst_i = new List<int>();

            lst_i.Add(1);
            Down_Volume_Other(lst_i);
        }

        private void Initialization_Plan_Detailed_3()
        {
            // Track 1 starts at second 0 and the voice on track 5 at second 2 to 5.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;

            r = new Random();
            i = r.Next(0, _lst_Audio_BB.Count);
            Audio_Play_Change(1, tmp_Audio_Seconds, _lst_Audio_BB[i].audio_name, _Audio_Volume_Start[1 - 1]);

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);

            //开场语音
            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);
        }

        #endregion

        #region 睡眠模式
        /// <summary>
        /// Mode 4 and the fallback mode. Chooses an NMV pack and group, the opening voice set and a
        /// BB preference. It also loads the prompt, HX, JY and HXYD lists that later stages and the
        /// wake-up plan draw from.
        /// </summary>
        private void Initialization_Plan_4()
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            string strNMVType = "";

            int intNMV_Pack = 0;

            // r.Next(1, 9) gives 1 to 8, and the switch maps these to B, C, D and E twice over, so
            // each letter has a one-in-four chance.
            intNMV_Pack = r.Next(1, 8 + 1);

            string strNMVType_3class = "B";

            switch (intNMV_Pack)
            {
                case 1:
                    strNMVType_3class = "B";
                    break;
                case 2:
                    strNMVType_3class = "C";
                    break;
                case 3:
                    strNMVType_3class = "D";
                    break;
                case 4:
                    strNMVType_3class = "E";
                    break;
                case 5:
                    strNMVType_3class = "B";
                    break;
                case 6:
                    strNMVType_3class = "C";
                    break;
                case 7:
                    strNMVType_3class = "D";
                    break;
                case 8:
                    strNMVType_3class = "E";
                    break;
            }
            strNMVType = strNMVType_3class;

            var NMVAudio_Max = _Sleep_Audio.Where(t => t.audio_type == "NMV" && t.audio_group.Contains(strNMVType)).ToList().Count / 3;
            // Groups are counted as three NMV entries each: with 9 matching entries, r.Next(0, 3)
            // + 1 gives group 1, 2 or 3. With fewer than 3 entries, Random.Next(0, 0) returns 0,
            // so group 1 is used.
            int intGroup = r.Next(0, _Sleep_Audio.Where(t => t.audio_type == "NMV" && t.audio_group.Contains(strNMVType)).ToList().Count / 3) + 1;

            // Matched by Contains on audio_group, without an audio_type filter. Serial numbers 1,
            // 2 and 3 in this subset are read by Initialization_Plan_Detailed_4.
            _lst_Audio_NMV = _Sleep_Audio.Where(t => t.audio_group.Contains("NMV_" + strNMVType + "_" + intGroup.ToString())).ToList().OrderBy(x => x.serial_number).ToList();

            // Gives 1 to 10. The values 1 and 10, two chances in ten, choose the VA_7 voice set
            // and set is_301_VA.
            var NMV_VA = r.Next(1, 10 + 1);

            switch (NMV_VA)
            {
                case 1:
                case 10:
                    is_301_VA = true;
                    _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_7").ToList().OrderBy(x => x.serial_number).ToList();
                    break;
                default:
                    is_301_VA = false;
                    _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA").ToList().OrderBy(x => x.serial_number).ToList();
                    break;
            }

            g_Audio_BBT_Type = r.Next(1, 10 + 1);

            int int_audio_hz = 3;

            // Both branches look only at 3 hz entries here; the level actually played is chosen
            // later by First_BBT.
            switch (g_Audio_BBT_Type)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 9:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
                case 2:
                case 4:
                case 6:
                case 8:
                case 10:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
            }

            // TS entries are played by First_Calm_Period_Refreshing. E_E_0 to E_E_7 are the prompt
            // classes used by AI_Voice_Interaction, First_BBT, First_Calm_Period and
            // ZhuMian_Change.
            _lst_Audio_BB_TS = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "TS").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_E_E_0 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_0").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_1 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_1").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_2 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_2").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_3 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_3").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_4 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_4").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_5 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_5").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_6 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_6").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_7 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_7").ToList().OrderBy(x => x.serial_number).ToList();

            //轰心语言
            _lst_Audio_HX_A = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "A").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_HX_B = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "B").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_JY = _Sleep_Audio.Where(t => t.audio_type == "JY").ToList().OrderBy(x => x.serial_number).ToList();

            //轰心语言定位 1:唤醒；2：激活大脑
            _lst_HXYD = _Sleep_Audio.Where(t => t.audio_type == "HXYD").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_4();
        }

        private void Initialization_Plan_Detailed_4()
        {
            // Lays out the opening: NMV serial 1 files on track 2 a minute apart, the voice on
            // track 5 at second 5, and one NMV serial 2 file on track 3 when the voice ends.
            // Unless is_301_VA is set, the NMV serial 3 voice follows 2 to 5 seconds later. With a
            // 40-second voice and a 3-second gap, these land at 0, 5, 45 and 48.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;
            int m, n;
            string[] _Audio_Name;
            r = new Random();

            var NMVAudio = 1;

            List<FeedbackParameter.Sleep_Audio> lstNMVAudio = new List<FeedbackParameter.Sleep_Audio>();
            lstNMVAudio.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == NMVAudio).ToList());
            // audio_name holds several file names separated by '|'. lstNMVAudio[0] requires one
            // serial 1 entry in the chosen group.
            _Audio_Name = lstNMVAudio[0].audio_name.Split('|');
            for (m = 0; m < _Audio_Name.Length; m++)
            {
                // With three names, the files start at seconds 0, 60 and 120.
                Audio_Play_Change(2, vStartTime[1] + 60 * m, _Audio_Name[m].ToString(), _Audio_Volume_Start[2 - 1]);
            }
            // Display keys 0, 5 and the later ones must all differ, because Dictionary.Add throws
            // on a repeated key; this requires the voice duration to be above 0.
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.1"].ToString());

            tmp_Audio_Seconds = tmp_Audio_Seconds + vStartTime[1] + 5;

            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.2"].ToString());
            tmp_Audio_Seconds = tmp_Audio_Seconds + _lst_Audio_VA[i].duration;

            NMVAudio = 2;

            lstNMVAudio = new List<FeedbackParameter.Sleep_Audio>();
            lstNMVAudio.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == NMVAudio).ToList());

            // n picks one of the '|'-separated serial 2 files at random.
            n = r.Next(0, lstNMVAudio[0].audio_name.Split('|').Length);

            Audio_Play_Change(3, tmp_Audio_Seconds, lstNMVAudio[0].audio_name.Split('|')[n], _Audio_Volume_Start[3 - 1]);
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.3"].ToString());

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);
            if (is_301_VA == false)
            {
                NMVAudio = 3;
                lstNMVAudio = new List<FeedbackParameter.Sleep_Audio>();
                lstNMVAudio.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == NMVAudio).ToList());
                Audio_Play_Change(5, tmp_Audio_Seconds, lstNMVAudio[0].audio_name.Split('|')[0].ToString(), _Audio_Volume_Start[5 - 1]);
                // For serial 3, the name field carries two parts: part 0 is the file and part 1 is
                // the display text raised at the same second.
                g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, lstNMVAudio[0].audio_name.Split('|')[1].ToString());
                // Example: 48 plus a 30-second voice plus 2 gives 80. Feedback-driven actions
                // begin once the sample count times 10 reaches this value.
                _AudioTrack_5_Finish_Times = tmp_Audio_Seconds + lstNMVAudio[0].duration + 2;
            }
            else
            {
                // With the VA_7 voice, no serial 3 voice is scheduled, so the finish time is only
                // 2 seconds after the gap that follows the track 3 start.
                _AudioTrack_5_Finish_Times = tmp_Audio_Seconds + 0 + 2;
            }
        }
        #endregion

        #region 成功入睡模式
        /// <summary>
        /// Mode 5: a random SPA file on track 1 and a VA_5 voice, then a slight fade of track 1.
        /// </summary>
        private void Initialization_Plan_5()//成功入睡模式音乐
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            _lst_Audio_SPA = _Sleep_Audio.Where(t => t.audio_type == "SPA").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_5").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_5();
            List<int> lst_i = new List<int>();

            lst_i.Add(1);
            Down_Volume_Other(lst_i);
        }

        private void Initialization_Plan_Detailed_5()
        {
            // Track 1 starts at second 0 and the voice on track 5 at second 2 to 5.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;

            r = new Random();
            i = r.Next(0, _lst_Audio_SPA.Count);
            Audio_Play_Change(1, tmp_Audio_Seconds, _lst_Audio_SPA[i].audio_name, _Audio_Volume_Start[1 - 1]);

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);

            int m;
            m = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[m].audio_name, _Audio_Volume_Start[5 - 1]);
        }

        #endregion

        #region 情绪镇定模式
        /// <summary>
        /// Mode 6: N, M1 and optional M2 NMV_6 files with a VA_6 voice. It also empties the screen
        /// list and fades tracks 2 and 3.
        /// </summary>
        private void Initialization_Plan_6()
        {
            var i = 0;
            Random r = new Random();

            _lst_Audio_N = _Sleep_Audio.Where(t => t.audio_type == "NMV_6" && t.audio_group == "N").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_M_1 = _Sleep_Audio.Where(t => t.audio_type == "NMV_6" && t.audio_group == "M1").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_M_2 = _Sleep_Audio.Where(t => t.audio_type == "NMV_6" && t.audio_group == "M2").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_6").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            lst_AI_Screen_Display.Clear();
            Initialization_Plan_Detailed_6();
            List<int> lst_i = new List<int>();
            lst_i.Add(2);
            lst_i.Add(3);
            Down_Volume_Other(lst_i);
        }

        private void Initialization_Plan_Detailed_6()
        {
            // Step by step: N on track 2 at 0, the voice at a = 2..5, M1 on track 3 at a + 2..5,
            // and, if any M2 exists, M2 on track 3 half a session later. For 20 minutes and gaps
            // of 3 and 4, the starts are 0, 3, 7 and 7 + 600 = 607.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;

            r = new Random();
            i = r.Next(0, _lst_Audio_N.Count);
            Audio_Play_Change(2, tmp_Audio_Seconds, _lst_Audio_N[i].audio_name, _Audio_Volume_Start[2 - 1]);

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);

            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);

            tmp_Audio_Seconds = tmp_Audio_Seconds + r.Next(2, 6);

            i = r.Next(0, _lst_Audio_M_1.Count);
            Audio_Play_Change(3, tmp_Audio_Seconds, _lst_Audio_M_1[i].audio_name, _Audio_Volume_Start[3 - 1]);

            if (_lst_Audio_M_2.Count > 0)
            {
                tmp_Audio_Seconds = tmp_Audio_Seconds + Convert.ToInt32(_TrainTime * 60 / 2);
                i = r.Next(0, _lst_Audio_M_2.Count);
                Audio_Play_Change(3, tmp_Audio_Seconds, _lst_Audio_M_2[i].audio_name, _Audio_Volume_Start[3 - 1]);
            }
        }
        #endregion

        #region 倍频、白噪、倍频+白噪模式
        /// <summary>
        /// Mode 7: the mode 4 selection, except that the VA_7 voice is always used, is_301_VA is
        /// left unchanged, and only E_E_3 and E_E_4 are loaded for prompts.
        /// </summary>
        private void Initialization_Plan_7()
        {
            var i = 0;
            Random r = new Random();
            vStartTime[1] = 0;

            vStartTime[4] = 0 + 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            string strNMVType = "";

            int intNMV_Pack = 0;

            intNMV_Pack = r.Next(1, 8 + 1);

            string strNMVType_3class = "B";

            switch (intNMV_Pack)
            {
                case 1:
                    strNMVType_3class = "B";
                    break;
                case 2:
                    strNMVType_3class = "C";
                    break;
                case 3:
                    strNMVType_3class = "D";
                    break;
                case 4:
                    strNMVType_3class = "E";
                    break;
                case 5:
                    strNMVType_3class = "B";
                    break;
                case 6:
                    strNMVType_3class = "C";
                    break;
                case 7:
                    strNMVType_3class = "D";
                    break;
                case 8:
                    strNMVType_3class = "E";
                    break;
            }
            strNMVType = strNMVType_3class;

            var NMVAudio_Max = _Sleep_Audio.Where(t => t.audio_type == "NMV" && t.audio_group.Contains(strNMVType)).ToList().Count / 3;
            int intGroup = r.Next(0, _Sleep_Audio.Where(t => t.audio_type == "NMV" && t.audio_group.Contains(strNMVType)).ToList().Count / 3) + 1;

            _lst_Audio_NMV = _Sleep_Audio.Where(t => t.audio_group.Contains("NMV_" + strNMVType + "_" + intGroup.ToString())).ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA_7").ToList().OrderBy(x => x.serial_number).ToList();

            g_Audio_BBT_Type = r.Next(1, 10 + 1);

            int int_audio_hz = 3;

            switch (g_Audio_BBT_Type)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 9:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
                case 2:
                case 4:
                case 6:
                case 8:
                case 10:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
            }

            _lst_Audio_E_E_3 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_3").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_4 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_4").ToList().OrderBy(x => x.serial_number).ToList();

            //轰心语言
            _lst_Audio_HX_A = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "A").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_HX_B = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "B").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_JY = _Sleep_Audio.Where(t => t.audio_type == "JY").ToList().OrderBy(x => x.serial_number).ToList();

            //轰心语言定位 1:唤醒；2：激活大脑
            _lst_HXYD = _Sleep_Audio.Where(t => t.audio_type == "HXYD").ToList().OrderBy(x => x.serial_number).ToList();

            _return.Clear();
            Initialization_Plan_Detailed_7();
        }

        private void Initialization_Plan_Detailed_7()
        {
            // Follows the mode 4 timeline without the NMV serial 3 voice. The finish time is 2
            // seconds after the track 3 start; for example, a 40-second voice gives 45 + 2 = 47.
            var i = 0;
            Random r;
            int tmp_Audio_Seconds = 0;
            int m, n;
            string[] _Audio_Name;
            r = new Random();

            var NMVAudio = 1;

            List<FeedbackParameter.Sleep_Audio> lstNMVAudio = new List<FeedbackParameter.Sleep_Audio>();
            lstNMVAudio.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == NMVAudio).ToList());
            _Audio_Name = lstNMVAudio[0].audio_name.Split('|');
            for (m = 0; m < _Audio_Name.Length; m++)
            {
                Audio_Play_Change(2, vStartTime[1] + 60 * m, _Audio_Name[m].ToString(), _Audio_Volume_Start[2 - 1]);
            }
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.1"].ToString());

            tmp_Audio_Seconds = tmp_Audio_Seconds + vStartTime[1] + 5;

            i = r.Next(0, _lst_Audio_VA.Count);
            Audio_Play_Change(5, tmp_Audio_Seconds, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[5 - 1]);
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.2"].ToString());

            tmp_Audio_Seconds = tmp_Audio_Seconds + _lst_Audio_VA[i].duration;

            NMVAudio = 2;

            lstNMVAudio = new List<FeedbackParameter.Sleep_Audio>();
            lstNMVAudio.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == NMVAudio).ToList());

            n = r.Next(0, lstNMVAudio[0].audio_name.Split('|').Length);

            Audio_Play_Change(3, tmp_Audio_Seconds, lstNMVAudio[0].audio_name.Split('|')[n], _Audio_Volume_Start[3 - 1]);
            g_lstTime_Mode_Displays.Add(tmp_Audio_Seconds, AI_Mode_Displays["1.3"].ToString());

            _AudioTrack_5_Finish_Times = tmp_Audio_Seconds + 0 + 2;
        }

        #endregion

        /// <summary>
        /// For each listed track, schedules two small volume drops at one 0.01 step per second: to
        /// 90% of its current level starting a third of the way into the session, and to 80%
        /// starting two thirds in. For track 2 at 0.2 over 20 minutes: 0.19 at second 400, 0.18 at
        /// 401, then 0.17 at 800 and 0.16 at 801. _Audio_Volume is updated, so later stages start
        /// from the lowered level.
        /// </summary>
        private void Down_Volume_Other(List<int> vAudioTrack)
        {
            int i;
            int m, x, y;
            List<double> lstVolume_Min = new List<double>();
            List<double> lstVolume_Min_End = new List<double>();
            //音量最小值
            lstVolume_Min.Add(0);
            lstVolume_Min.Add(0);
            lstVolume_Min.Add(0);
            lstVolume_Min.Add(0);
            lstVolume_Min.Add(0);
            lstVolume_Min_End.Add(0);
            lstVolume_Min_End.Add(0);
            lstVolume_Min_End.Add(0);
            lstVolume_Min_End.Add(0);
            lstVolume_Min_End.Add(0);
            for (i = 0; i < vAudioTrack.Count(); i++)
            {
                lstVolume_Min[vAudioTrack[i] - 1] = Math.Round(_Audio_Volume[vAudioTrack[i] - 1] * 0.9, 2);
                lstVolume_Min_End[vAudioTrack[i] - 1] = Math.Round(_Audio_Volume[vAudioTrack[i] - 1] * 0.8, 2);
            }

            // Integer seconds: 20 minutes gives 1200 / 3 = 400 and 2400 / 3 = 800.
            x = _TrainTime * 60 / 3;
            y = (_TrainTime * 60) * 2 / 3;

            double tmp_Audio_Volume_Reduce_0 = 0.01;
            double tmp_Audio_Volume_Reduce_1 = 0.01;

            for (i = 0; i < vAudioTrack.Count(); i++)
            {
                // Once a step would fall below the limit, the volume stops changing, so every
                // later pass fails the same test and the scheduled seconds stay consecutive from
                // x.
                for (m = 0; m < 100; m++)
                {
                    if (Math.Round(_Audio_Volume[vAudioTrack[i] - 1] - tmp_Audio_Volume_Reduce_0, 2) >= lstVolume_Min[vAudioTrack[i] - 1])
                    {
                        _Audio_Volume[vAudioTrack[i] - 1] = Math.Round(_Audio_Volume[vAudioTrack[i] - 1] - tmp_Audio_Volume_Reduce_0, 2);
                        Audio_Volume_Up_Doun_2(vAudioTrack[i], x + m, _Audio_Volume[vAudioTrack[i] - 1]);
                    }
                }
                for (m = 0; m < 100; m++)
                {
                    if (Math.Round(_Audio_Volume[vAudioTrack[i] - 1] - tmp_Audio_Volume_Reduce_1, 2) >= lstVolume_Min_End[vAudioTrack[i] - 1])
                    {
                        _Audio_Volume[vAudioTrack[i] - 1] = Math.Round(_Audio_Volume[vAudioTrack[i] - 1] - tmp_Audio_Volume_Reduce_1, 2);
                        Audio_Volume_Up_Doun_2(vAudioTrack[i], y + m, _Audio_Volume[vAudioTrack[i] - 1]);
                    }
                }
            }
        }
        /// <summary>
        /// 数据服务获取音频计划
        /// </summary>
        /// <param name="vData">睡眠阶段数据</param>
        public AudioPlan_ScreenDisplays Get_Audio_Plant(SleepDate_Stages vData)
        {
            // All work runs under the display lock. An exception anywhere in it returns an emptied
            // plan list, the current screen list, and the exception text in ErrMessage.
            try
            {
                lock (g_Displays_Lock)
                {
                AddData(vData);
                // A last heart value of -1 or 0 skips the stage logic, and the call returns no
                // actions and no texts.
                if (_lst_Hand_Hr_Ave.Last() != -1 && _lst_Hand_Hr_Ave.Last() != 0)
                {
                    //反馈计算数据
                    Feedback_Real_CalculationData();
                    //AI语音--屏幕显示
                    AI_Voice_Interaction();
                }
                else
                {
                    _return.Clear();
                    lst_AI_Screen_Display.Clear();
                }

                // With auto wake-up, the heart-sample count sets the end. At _TrainTime * 6 - 36
                // samples (84 for 20 minutes, 360 seconds before the end), the wake-up plan
                // replaces everything computed on this call. After that, each call returns no
                // actions, except at _TrainTime * 6 - 6 samples (114), when all five tracks are
                // muted.
                if (_isAutoWakeUp == true)
                {
                    if (_lst_Hand_Hr_Ave.Count == _TrainTime * 6 - 6 * 6)
                    {
                        // Pending display texts are dropped so that only the wake texts added by
                        // GetAutoWakeUpPlan remain.
                        g_lstTime_Mode_Displays.Clear();
                        _return.Clear();
                        GetAutoWakeUpPlan();
                        is_WakeUp_Start = true;
                        lst_AI_Screen_Display.Clear();
                    }
                    else if (_lst_Hand_Hr_Ave.Count > _TrainTime * 6 - 6 * 6)
                    {
                        // Feedback_Real_CalculationData still runs on these calls, but its actions
                        // are discarded here.
                        _return.Clear();
                        lst_AI_Screen_Display.Clear();
                        if (_lst_Hand_Hr_Ave.Count == _TrainTime * 6 - 6)
                        {
                            for (var i = 0; i < 5; i++)
                            {
                                _Audio_Volume[i] = 0;
                                Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
                            }
                        }
                    }
                }
                audioPlan_ScreenDisplays.AudioPlans = _return;
                audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                audioPlan_ScreenDisplays.ErrMessage = "";
                return audioPlan_ScreenDisplays;
                }
            }
            catch (Exception ee)
            {
                string tmp_Result = ee.ToString();
                _return.Clear();
                audioPlan_ScreenDisplays.AudioPlans = _return;
                audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                audioPlan_ScreenDisplays.ErrMessage = tmp_Result;
                return audioPlan_ScreenDisplays;
            }
        }

        /// <summary>
        /// 唤醒计划
        /// </summary>
        private void GetAutoWakeUpPlan()
        {
            // Builds the wake-up sequence on track 1 after muting all five tracks. An HX_A voice
            // rises from 0 to 1; then an HX_B voice rises from 0.5 to 1, holds for 180 seconds and
            // steps down while above 0.5. Each ramp moves by the track 1 step once per second and
            // is capped at 100 steps. With the default step of 0.03, the first ramp takes 34 steps
            // over seconds 3 to 36, and HX_B starts at second 38.
            Random r = new Random();
            var _Audio_Seconds = 0;

            for (var i = 0; i < 5; i++)
            {
                _Audio_Volume[i] = 0;
                Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
            }

            var Audio_Seconds = 1 + 1;
            //轰心语言  5V开始
            _Audio_Volume[0] = 0;
            var index = r.Next(0, _lst_Audio_HX_A.Count());
            Audio_Play_Change(1, Audio_Seconds, _lst_Audio_HX_A[index].audio_name, _Audio_Volume[0]);
            // The key _Audio_Seconds is 0. Together with the reset below, the "唤醒" text is due at
            // once and "激活大脑" at second 38 of the new count.
            g_lstTime_Mode_Displays.Add(_Audio_Seconds, AI_Mode_Displays["1.9"].ToString());
            for (var l = 0; l < 100; l++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    // The last step is clipped to exactly 1, so the equality test below can end
                    // the ramp.
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[1 - 1], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[1 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    Audio_Seconds = Audio_Seconds + 1;
                    Audio_Volume_Up_Doun_2(1, Audio_Seconds, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }

            Audio_Seconds = Audio_Seconds + 2;
            //轰心语言 2开始轰心结束
            _Audio_Volume[0] = 0.5;
            index = r.Next(0, _lst_Audio_HX_B.Count());
            Audio_Play_Change(1, Audio_Seconds, _lst_Audio_HX_B[index].audio_name, _Audio_Volume[0]);
            g_lstTime_Mode_Displays.Add(Audio_Seconds, AI_Mode_Displays["1.10"].ToString());
            // The reset comes after both display keys are added, so both keys count from this
            // moment.
            g_Working_Time = 0;
            for (var l = 0; l < 100; l++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[1 - 1], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[1 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    Audio_Seconds = Audio_Seconds + 1;
                    Audio_Volume_Up_Doun_2(1, Audio_Seconds, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }

            // The hold: the downward ramp starts 180 seconds after the second ramp's last step.
            Audio_Seconds = Audio_Seconds + 180;
            for (var l = 0; l < 100; l++)
            {
                if (_Audio_Volume[0] > 0.5)
                {
                    // Steps continue while the level is above 0.5. With a step of 0.03, the level
                    // goes from 0.97 down to 0.49; since 0.49 never equals 0.5, the loop runs out
                    // its 100 passes without adding further steps.
                    if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[1 - 1], 2) > 0)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[1 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 0.5;
                    }
                    Audio_Seconds = Audio_Seconds + 1;
                    Audio_Volume_Up_Doun_2(1, Audio_Seconds, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 0.5)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Stores a non-null stage record in _sleepDate_Stages; a null record leaves the previous
        /// one in place. Any exception is caught and not rethrown.
        /// </summary>
        private void AddData(SleepDate_Stages vData)
        {
            try
            {
                if (vData != null)
                {
                    _sleepDate_Stages = vData;
                    switch (_Device_Type)
                    {
                        case 0: //自研设备
                        case 1: //镜子
                            break;

                        case 2: //eeg手表
                            break;

                        case 3: //手表+手环
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                string tmp_Result = ee.ToString();
            }
        }
        /// <summary>
        /// 反馈计算入模型数据
        /// </summary>
        private void Feedback_Real_CalculationData()
        {
            // Classifies the newest stage sample into _Now_Stages, then dispatches one stage
            // handler that appends this call's actions. Clearing first means the returned plan
            // holds only those actions. One rule set applies until the first deep-sleep stage and
            // another after it. Within each set, later assignments overwrite earlier ones, so the
            // order of the checks sets their priority.
            _return.Clear();
            try
            {
                if (isFirstSleep == true)
                {
                    // Each sample counts as 10 seconds. With a finish time of 95, stage logic
                    // starts at the 10th sample, because 10 * 10 >= 95.
                    if (_Sleep_Stages.Count * 10 >= _AudioTrack_5_Finish_Times)
                    {
                        if (is_hrv_bbt == false)
                        {
                            is_hrv_bbt = true;
                            First_BBT();
                        }
                        // The calm stage applies while the latest stage is 4 or above and no value
                        // from 0 to 2 has ever occurred.
                        if (_Sleep_Stages.Last() >= 4 && _Sleep_Stages.Count(x => x >= 0 && x <= 2) == 0) //进入疑似准备期
                        {
                            _Now_Stages = "第一次平静期";
                            // From 60 samples on, refreshing starts when three conditions hold:
                            // the mean of the last 6 Lfn values has fallen by no more than 8 from
                            // the 6 before, drowsiness is below 2, and the stage is not -1. For
                            // example, means of 70 and 75 give -5, which is above -8.
                            if (_Sleep_Stages.Count >= 60 && is_Enter_Refreshing == 0 && _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() > -8 && _lst_Drowsiness_Level.Last() < 2 && _Sleep_Stages.Last() != -1)
                            {
                                is_Enter_Refreshing = 1;
                                _Now_Stages = "第一次平静期，转到提神";
                            }
                            // The same test at 78 samples (18 more) moves from refreshing level 1
                            // to level 2 and keeps the refreshing stage name.
                            if (_Sleep_Stages.Count >= 60 + 18 && is_Enter_Refreshing == 1 && _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() > -8 && _lst_Drowsiness_Level.Last() < 2 && _Sleep_Stages.Last() != -1)
                            {
                                is_Enter_Refreshing = 2;
                                _Now_Stages = "第一次平静期，转到提神";
                            }
                            switch (_Device_Type)
                            {
                                case 0: //自研设备
                                case 1: //镜子
                                    // The three ifs nest without braces. From 90 samples on, a
                                    // drop of more than 8 or any drowsiness above 0 returns the
                                    // session to sleep aid. Value 3 then stops both refreshing
                                    // tests from firing again.
                                    if (is_Enter_Refreshing == 1 || is_Enter_Refreshing == 2)
                                        if (_Sleep_Stages.Count >= 90)
                                            if (_lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() < -8 || _lst_Drowsiness_Level.Last() > 0)
                                        {
                                            is_Enter_Refreshing = 3;
                                            _Now_Stages = "第一次平静期，回到助眠";
                                        }
                                    break;

                                case 2: //eeg手表
                                    break;

                                case 3: //手表+手环
                                    break;

                                default:
                                    break;
                            }
                        }
                        // Once any value from 0 to 2 is in the history, a latest value of 4 or
                        // above means a return to calm.
                        if (_Sleep_Stages.Last() >= 4 && _Sleep_Stages.Count(x => x >= 0 && x <= 2) > 0)
                        {
                            _Now_Stages = "返回平静期";
                            is_Import_Period_Start = false;
                        }
                        // These two checks come last, so they win: a latest value of 1 first sets
                        // "导入期", which is then overwritten by "助眠期".
                        if (_Sleep_Stages.Last() <= 3 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "导入期";
                        }
                        if (_Sleep_Stages.Last() <= 1 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "助眠期";
                        }
                    }
                    else
                    {
                        // Until the opening voice is over, the stage stays first calm.
                        _Now_Stages = "第一次平静期";
                    }
                    // Deep sleep overrides every other stage when the last 90 samples are all 0 to
                    // 2 or the last 60 are all 0 to 1.
                    if (_Sleep_Stages.Count >= 90)
                    {
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 90, 90).Count(x => x >= 0 && x <= 2) == 90 || _Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Count(x => x >= 0 && x <= 1) >= 60)
                        {
                            _Now_Stages = "深睡期";
                        }
                    }
                }
                else
                {
                    // After the first deep sleep, while not deep: 4 or above means back to calm, 0
                    // to 3 means import and 0 to 2 means sleep aid. Here a value of 2 counts as
                    // sleep aid, unlike in the first rule set.
                    if (isDeepSleep == false)
                    {
                        if (_Sleep_Stages.Last() >= 4)
                        {
                            _Now_Stages = "返回平静期";
                            is_Import_Period_Start = false;
                        }
                        if (_Sleep_Stages.Last() <= 3 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "导入期";
                        }
                        if (_Sleep_Stages.Last() <= 2 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "助眠期";
                        }
                        if (_Sleep_Stages.Count >= 90)
                        {
                            // Deep sleep applies again when at least 60 of the last 90 samples are
                            // 0 to 2 and none is 4 or above.
                            if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 90, 90).Count(x => x >= 0 && x <= 2) >= 60 && _Sleep_Stages.GetRange(_Sleep_Stages.Count - 90, 90).Count(x => x >= 4) == 0)
                            {
                                _Now_Stages = "深睡期";
                            }
                        }
                    }
                    else
                    {
                        // The body-movement rules apply only after a suspected-ready stage was
                        // entered, and only for device types 0 and 1. If the six latest movement
                        // values are all 2 to 5, volume rises; if all are 1 or 6, volume falls.
                        if (is_Suspected_Ready == true)
                        {
                            switch (_Device_Type)
                            {
                                case 0: //自研设备
                                case 1: //镜子
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Count(x => x == 2 || x == 3 || x == 4 || x == 5) == 6)
                                    {
                                        _Now_Stages = "体动多增音量";
                                    }
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Count(x => x == 1 || x == 6) == 6)
                                    {
                                        _Now_Stages = "体动少减音量";
                                    }
                                    break;

                                case 2: //eeg手表
                                    break;

                                case 3: //手表+手环
                                    break;

                                default:
                                    break;
                            }
                        }
                        // Two or more values of 4 or above in the last 6 samples enter the
                        // suspected-ready stage once. While already in it, the name is set to
                        // empty and nothing is dispatched.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Count(x => x >= 4) >= 2)
                        {
                            if (is_Suspected_Ready == false)
                            {
                                is_Suspected_Ready = true;
                                _Now_Stages = "第N次疑似入眠准备期";
                            }
                            else
                            {
                                _Now_Stages = "";
                            }
                        }
                        // Six values of 0 to 1 while suspected ready leave that stage, and the
                        // "关闭音频" handler turns audio down through Deep_Sleep_Period.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Count(x => x >= 0 && x < 2) == 6)
                        {
                            if (is_Suspected_Ready == true)
                            {
                                is_Suspected_Ready = false;
                                _Now_Stages = "关闭音频";
                            }
                            else
                            {
                                _Now_Stages = "";
                            }
                        }
                        // Three or more values of 4 or above in the last 60 samples leave deep
                        // sleep and start the ready stage. This check runs last, so it overrides
                        // the two above.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Count(x => x >= 4) >= 3 && _Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Count(x => x >= 4) <= 60)
                        {
                            isDeepSleep = false;
                            is_Suspected_Ready = false;
                            _Now_Stages = "第N次入眠准备期";
                        }
                    }
                }
                // Dispatch by stage name. A name with no branch, including the empty name,
                // produces no actions on this call.
                if (isFirstSleep == true)
                {
                    if (_Now_Stages == "第一次平静期")
                    {
                        First_Calm_Period();
                    }
                    else if (_Now_Stages == "执行第二次集中注意力提醒")
                    {
                    }
                    else if (_Now_Stages == "第一次平静期，转到提神")
                    {
                        First_Calm_Period_Refreshing();
                    }
                    else if (_Now_Stages == "第一次平静期，回到助眠")
                    {
                        First_Calm_Period_Sleeping();
                    }
                    else if (_Now_Stages == "体动多增音量") //体动多增音量
                    {
                        BM_Up_Volume();
                    }
                    else if (_Now_Stages == "体动少减音量") //体动少减音量
                    {
                        BM_Down_Volume();
                    }
                    else if (_Now_Stages == "导入期")
                    {
                        Import_Period();
                    }
                    else if (_Now_Stages == "助眠期")
                    {
                        Sleep_Aid_Period();
                    }
                    else if (_Now_Stages == "返回平静期")
                    {
                        Back_Calm_Period();
                    }
                    else if (_Now_Stages == "深睡期")
                    {
                        // The first deep sleep switches every later call to the second rule set.
                        isFirstSleep = false;
                        isDeepSleep = true;
                        Deep_Sleep_Period();
                    }
                    else
                    {
                    }
                }
                else
                {
                    if (_Now_Stages == "第N次疑似入眠准备期")
                    {
                        N_Sleep_Suspected_Ready_Period();
                    }
                    else if (_Now_Stages == "第N次入眠准备期")
                    {
                        N_Sleep_Ready_Period();
                    }
                    else if (_Now_Stages == "第N次入眠平静期")
                    {
                        N_Back_Calm_Period();
                    }
                    else if (_Now_Stages == "体动多增音量")
                    {
                        BM_Up_Volume();
                    }
                    else if (_Now_Stages == "体动少减音量")
                    {
                        BM_Down_Volume();
                    }
                    else if (_Now_Stages == "导入期")
                    {
                        Import_Period();
                    }
                    else if (_Now_Stages == "助眠期")
                    {
                        Sleep_Aid_Period();
                    }
                    else if (_Now_Stages == "返回平静期")
                    {
                        Back_Calm_Period();
                    }
                    else if (_Now_Stages == "深睡期")
                    {
                        // Deep_Sleep_Period runs only on the transition into deep sleep; while the
                        // stage stays deep, the repeated name has no effect.
                        if (isDeepSleep == false)
                        {
                            isDeepSleep = true;
                            Deep_Sleep_Period();
                        }
                    }
                    else if (_Now_Stages == "关闭音频")
                    {
                        Deep_Sleep_Period();
                    }
                    else
                    {
                    }
                }

            }
            catch (Exception ee)
            {
                // An exception stops this call's classification, and actions already added stay in
                // _return.
                string tmp_Result = ee.ToString();
            }
        }


        /// <summary>
        /// Starts the first BB track on track 1 at an Lfn level taken from the mean of all Lfn
        /// samples, optionally after a matching HXYD voice, and raises display 1.5.1. It then
        /// schedules the fade-out of the background tracks: in mode 7, track 2, then track 3, then
        /// the E_E_3 and E_E_4 prompts on track 4; otherwise track 3, then track 2. It also sets
        /// int_HXYD and the first ZhuMian target time.
        /// </summary>
        private void First_BBT()
        {
            var i = 0;
            var Audio_Volume_Seconds = 2;
            Random r = new Random();
            int bbtType;
            var tmp_BbtType = 0;
            string strBbtType = "";
            var lfn_hz = 2;
            double lfn_average = 0;
            lfn_average = _lst_Hand_Lfn.Average();
            // A mean Lfn of 80 or more gives level 3 (2 in mode 7), 65 to below 80 gives level 2,
            // and anything lower gives level 1. For example, a mean of 70 gives 2.
            if (lfn_average >= 80)
            {
                lfn_hz = 3;
                if (_Mode == 7)
                {
                    lfn_hz = 2;
                }
            }
            else if (lfn_average >= 65 && lfn_average < 80)
            {
                lfn_hz = 2;
            }
            else
            {
                lfn_hz = 1;
            }
            g_Lfn_Level = lfn_hz;
            // Flips between groups B and A until one has a BB entry at the chosen level; if
            // neither group has one, the loop does not end.
            do
            {
                tmp_BbtType = r.Next(0, 2);
                if (tmp_BbtType == 0)
                {
                    strBbtType = "B";
                }
                else
                {
                    strBbtType = "A";
                }
                _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == strBbtType && t.audio_hz == g_Lfn_Level).ToList().OrderBy(x => x.serial_number).ToList();
            }
            while (_lst_Audio_BB_Now.Count == 0);

            // Outside mode 7, and without the VA_7 voice, an HXYD voice from the same group plays
            // on track 5 at second 2 and delays the BB start by its duration.
            if (_Mode != 7)
            {
                if (is_301_VA == false)
                {
                    List<FeedbackParameter.Sleep_Audio> lstTmp = new List<FeedbackParameter.Sleep_Audio>();
                    lstTmp = _lst_HXYD.Where(t => t.audio_group == strBbtType).ToList().OrderBy(x => x.serial_number).ToList();
                    if (lstTmp.Count > 0)
                    {
                        i = r.Next(0, lstTmp.Count);
                        Audio_Play_Change(5, Audio_Volume_Seconds, lstTmp[i].audio_name, _Audio_Volume_Start[5 - 1]);

                        Audio_Volume_Seconds += lstTmp[i].duration;
                    }
                }
            }
            // Stored so that later prompts can start after this HXYD voice.
            int_HXYD = Audio_Volume_Seconds;

            i = r.Next(0, _lst_Audio_BB_Now.Count);
            Audio_Play_Change(1, Audio_Volume_Seconds, _lst_Audio_BB_Now[i].audio_name, _Audio_Volume_Start[1 - 1]);
            g_lstTime_Mode_Displays.Add(Audio_Volume_Seconds, AI_Mode_Displays["1.5.1"].ToString());
            // Resetting the count makes the display key Audio_Volume_Seconds an offset from now.
            g_Working_Time = 0;

            if (_Mode == 7)
            {
                // Mode 7: 20 to 30 seconds after the BB start, track 2 falls by its step each
                // second to its import-keep level; with defaults, from 0.2 to 0.1 in ten steps.
                Audio_Volume_Seconds += r.Next(20, 31);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[2 - 1] > _Audio_Import_Volume_Keep[2 - 1])
                    {
                        if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) >= _Audio_Import_Volume_Keep[2 - 1])
                        {
                            _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[2 - 1] = _Audio_Import_Volume_Keep[2 - 1];
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(2, Audio_Volume_Seconds, _Audio_Volume[2 - 1]);
                    }
                }

                // After a hold of 90 to 120 seconds, track 2 fades to 0, and the break on 0 ends
                // the loop early.
                Audio_Volume_Seconds = Audio_Volume_Seconds + r.Next(90, 121);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[2 - 1] > 0)
                    {
                        if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) > 0)
                        {
                            _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[2 - 1] = 0;
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(2, Audio_Volume_Seconds, _Audio_Volume[2 - 1]);
                    }
                    if (_Audio_Volume[2 - 1] == 0)
                    {
                        break;
                    }
                }

                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[3 - 1] > _Audio_Import_Volume_Keep[3 - 1])
                    {
                        if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) >= _Audio_Import_Volume_Keep[3 - 1])
                        {
                            _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[3 - 1] = _Audio_Import_Volume_Keep[3 - 1];
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(3, Audio_Volume_Seconds, _Audio_Volume[3 - 1]);
                    }
                }
                Audio_Volume_Seconds = Audio_Volume_Seconds + r.Next(2 * 60, 3 * 60 + 1);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[3 - 1] > 0)
                    {
                        if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) > 0)
                        {
                            _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[3 - 1] = 0;
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(3, Audio_Volume_Seconds, _Audio_Volume[3 - 1]);
                    }
                    if (_Audio_Volume[3 - 1] == 0)
                    {
                        break;
                    }
                }

                //注意放松语音提示
                var tmp_intZhuMianYuYin = 0;
                // Prompts: E_E_3 once track 3 is silent, E_E_4 150 to 240 seconds later, then a
                // fade of track 4 starting 180 to 240 seconds after that. Each list needs at least
                // one entry.
                i = r.Next(0, 1 * _lst_Audio_E_E_3.Count);
                Audio_Play_Change(4, Audio_Volume_Seconds, _lst_Audio_E_E_3[i].audio_name, _Audio_Volume_Start[4 - 1]);
                tmp_intZhuMianYuYin = r.Next(2 * 60 + 30, 4 * 60 + 1);
                Audio_Volume_Seconds = Audio_Volume_Seconds + tmp_intZhuMianYuYin;
                i = r.Next(0, 1 * _lst_Audio_E_E_4.Count);
                Audio_Play_Change(4, Audio_Volume_Seconds, _lst_Audio_E_E_4[i].audio_name, _Audio_Volume_Start[4 - 1]);
                tmp_intZhuMianYuYin = r.Next(3 * 60, 4 * 60 + 1);
                Audio_Volume_Seconds = Audio_Volume_Seconds + tmp_intZhuMianYuYin;

                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[4 - 1] > 0)
                    {
                        if (Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2) > 0)
                        {
                            _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[4 - 1] = 0;
                        }
                        // Here the steps are placed at Audio_Volume_Seconds + m without advancing
                        // the running time.
                        Audio_Volume_Up_Doun_2(4, Audio_Volume_Seconds + m, _Audio_Volume[4 - 1]);
                    }
                    if (_Audio_Volume[4 - 1] == 0)
                    {
                        break;
                    }
                }
                // Next prompt target: r.Next(W * 10, W * 10 + W) seconds past the end of this
                // plan, where W is _Windows_Lfn_Change. With W = 18, that is 180 to 197.
                ZhuMian_Time_Play_All = Audio_Volume_Seconds + r.Next(_Windows_Lfn_Change * 10, _Windows_Lfn_Change * 10 + _Windows_Lfn_Change * 10 / 10);
                ZhuMian_Time_Play = 0;
            }
            else
            {
                // Other modes follow the same pattern with track 3 first, then track 2. Each track
                // holds its import-keep level for 60 to 90 seconds before fading to 0.
                Audio_Volume_Seconds += r.Next(20, 31);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[3 - 1] > _Audio_Import_Volume_Keep[3 - 1])
                    {
                        if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) >= _Audio_Import_Volume_Keep[3 - 1])
                        {
                            _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[3 - 1] = _Audio_Import_Volume_Keep[3 - 1];
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(3, Audio_Volume_Seconds, _Audio_Volume[3 - 1]);
                    }
                }

                Audio_Volume_Seconds = Audio_Volume_Seconds + r.Next(1 * 60, 1 * 60 + 30 + 1);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[3 - 1] > 0)
                    {
                        if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) > 0)
                        {
                            _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[3 - 1] = 0;
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(3, Audio_Volume_Seconds, _Audio_Volume[3 - 1]);
                    }
                    if (_Audio_Volume[3 - 1] == 0)
                    {
                        break;
                    }
                }


                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[2 - 1] > _Audio_Import_Volume_Keep[2 - 1])
                    {
                        if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) >= _Audio_Import_Volume_Keep[2 - 1])
                        {
                            _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[2 - 1] = _Audio_Import_Volume_Keep[2 - 1];
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(2, Audio_Volume_Seconds, _Audio_Volume[2 - 1]);
                    }
                }

                Audio_Volume_Seconds = Audio_Volume_Seconds + r.Next(1 * 60, 1 * 60 + 30 + 1);
                for (var m = 0; m < 100; m++)
                {
                    if (_Audio_Volume[2 - 1] > 0)
                    {
                        if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) > 0)
                        {
                            _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                        }
                        else
                        {
                            _Audio_Volume[2 - 1] = 0;
                        }
                        Audio_Volume_Seconds = Audio_Volume_Seconds + 1;
                        Audio_Volume_Up_Doun_2(2, Audio_Volume_Seconds, _Audio_Volume[2 - 1]);
                    }
                    if (_Audio_Volume[2 - 1] == 0)
                    {
                        break;
                    }
                }
            }



        }
        /// <summary>
        /// 第一次平静期音乐
        /// </summary>
        private void First_Calm_Period()
        {
            var i = 0;
            var _Audio_Seconds = 0;
            Random r = new Random();
            int bbtType;
            var tmp_Audio_Seconds = int_HXYD;
            var tmp_BbtType = 0;
            string strBbtType = "";
            // Calm stages use an 18-sample window for BB changes and prompt spacing.
            _Windows_Lfn_Change = 50 - 32;
            // Acts only on the call where exactly 12 brain-activity levels exist, and only outside
            // mode 7. E_E_1 plays on track 4 right after the HXYD voice, E_E_2 follows 60 to 120
            // seconds later, and the next prompt target is set another 60 to 120 seconds on.
            if (_lst_Brain_Activity_Level.Count == 12)
            {
                if (_Mode != 7)
                {
                    if (_lst_Brain_Activity_Level.Count(x => x >= 3) > 0)
                    {
                        i = r.Next(0, _lst_Audio_E_E_1.Count);
                        Audio_Play_Change(4, tmp_Audio_Seconds, _lst_Audio_E_E_1[i].audio_name, _Audio_Volume_Start[4 - 1]);
                        var tmp_intZhuMianYuYin = r.Next(1 * 60, 2 * 60 + 1);
                        tmp_Audio_Seconds = tmp_Audio_Seconds + tmp_intZhuMianYuYin;
                        i = r.Next(0, _lst_Audio_E_E_2.Count);
                        Audio_Play_Change(4, tmp_Audio_Seconds, _lst_Audio_E_E_2[i].audio_name, _Audio_Volume_Start[4 - 1]);
                    }
                    else
                    {
                        i = r.Next(0, _lst_Audio_E_E_1.Count);
                        Audio_Play_Change(4, tmp_Audio_Seconds, _lst_Audio_E_E_1[i].audio_name, _Audio_Volume_Start[4 - 1]);
                        var tmp_intZhuMianYuYin = r.Next(1 * 60, 2 * 60 + 1);
                        tmp_Audio_Seconds = tmp_Audio_Seconds + tmp_intZhuMianYuYin;
                        i = r.Next(0, _lst_Audio_E_E_2.Count);
                        Audio_Play_Change(4, tmp_Audio_Seconds, _lst_Audio_E_E_2[i].audio_name, _Audio_Volume_Start[4 - 1]);
                    }
                    ZhuMian_Time_Play_All = tmp_Audio_Seconds + r.Next(1 * 60, 2 * 60 + 1);
                    ZhuMian_Time_Play = 0;
                }
                else
                {
                }
            }
            // Runs on every calm call, so BB changes and the ZhuMian count continue even when no
            // prompt is scheduled.
            BBT_Change(_Windows_Lfn_Change);
        }

        /// <summary>
        /// Re-chooses the BB level every v_Windows_Lfn samples from the mean Lfn of that window.
        /// From the third call after First_BBT, it also advances the prompt timer through
        /// ZhuMian_Change. Most stage handlers call it once per feedback call, so its counters move
        /// in 10-second steps.
        /// </summary>
        private void BBT_Change(int v_Windows_Lfn)
        {
            var i = 0;
            var _Audio_Seconds = 1;
            Random r = new Random();
            var tmp_BbtType = 0;
            string strBbtType = "";
            var tmp_Sleep_Stages = 42;
            var tmp_Hand_Lfn_Average = 30;
            // Mode 7 doubles both the window and the threshold above which group B at level 1 is
            // forced.
            if (_Mode == 7)
            {
                v_Windows_Lfn *= 2;
                tmp_Hand_Lfn_Average *= 2;
            }

            // Fires when the Lfn count is a multiple of the window, other than the window itself.
            // With a window of 18, that is at 36, 54, 72 and so on.
            if (_lst_Hand_Lfn.Count % v_Windows_Lfn == 0 && _lst_Hand_Lfn.Count != v_Windows_Lfn)
            {
                var lfn_hz = 2;
                double lfn_average = 0;
                lfn_average = _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - v_Windows_Lfn, v_Windows_Lfn).Average();
                // Uses the same bands as First_BBT: 80 and up is level 3, 65 to below 80 is level
                // 2, and anything lower is level 1.
                if (lfn_average >= 80)
                {
                    lfn_hz = 3;
                }
                else if (lfn_average >= 65 && lfn_average < 80)
                {
                    lfn_hz = 2;
                }
                else
                {
                    lfn_hz = 1;
                }
                var flag = false;
                // Mode 7 always plays level 1. The first window switches unconditionally; later
                // windows switch only when the mean would give level 2 or 3.
                if (_Mode == 7)
                {
                    if (int_BBT_Times == 2)
                    {
                        int_BBT_Times++;
                        flag = true;
                        lfn_hz = 1;
                    }
                    else
                    {
                        if (lfn_hz != 1)
                        {
                            flag = true;
                            lfn_hz = 1;
                        }
                    }
                }
                else
                {
                    flag = true;
                    // Outside mode 7, a jump of two levels is limited to one: a move from 1 to 3,
                    // or from 3 to 1, becomes 2.
                    if (lfn_hz - g_Lfn_Level == 2 || lfn_hz - g_Lfn_Level == -2)
                    {
                        lfn_hz = 2;
                    }
                }
                g_Lfn_Level = lfn_hz;
                if (flag == true)
                {
                    do
                    {
                        tmp_BbtType = r.Next(0, 2);
                        if (tmp_BbtType == 0)
                        {
                            strBbtType = "B";
                        }
                        else
                        {
                            strBbtType = "A";
                        }
                        // The 48-sample sleep-aid window exceeds 30, so that stage always uses
                        // group B at level 1; the calm (18) and import (30) windows choose A or B
                        // at random. The loop ends only when the chosen group has a BB entry at
                        // the chosen level.
                        if (v_Windows_Lfn > tmp_Hand_Lfn_Average)
                        {
                            strBbtType = "B";
                            g_Lfn_Level = 1;
                        }
                        _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == strBbtType && t.audio_hz == g_Lfn_Level).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    while (_lst_Audio_BB_Now.Count == 0);
                    // When all of the last 42 samples are 0 to 3, no new BB file is scheduled,
                    // although g_Lfn_Level has already moved.
                    if (_Sleep_Stages.Count > tmp_Sleep_Stages)
                    {
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - tmp_Sleep_Stages, tmp_Sleep_Stages).Count(x => x >= 0 && x <= 3) >= tmp_Sleep_Stages)
                        {

                        }
                        else
                        {
                            i = r.Next(0, _lst_Audio_BB_Now.Count);
                            // The new file plays on track 1 at second 1, at the current track 1
                            // level.
                            Audio_Play_Change(1, _Audio_Seconds, _lst_Audio_BB_Now[i].audio_name, _Audio_Volume[1 - 1]);
                        }
                    }
                    else
                    {
                        i = r.Next(0, _lst_Audio_BB_Now.Count);
                        Audio_Play_Change(1, _Audio_Seconds, _lst_Audio_BB_Now[i].audio_name, _Audio_Volume[1 - 1]);
                    }
                }
            }
            // The first two calls after First_BBT only count. From the third call on, modes other
            // than 7 run ZhuMian_Change on every call.
            if (is_hrv_bbt == true)
            {
                if (first_hrv_bbt_num < 2)
                {
                    first_hrv_bbt_num++;
                }
                else
                {
                    if (_Mode != 7)
                    {
                        ZhuMian_Change(v_Windows_Lfn);
                        first_hrv_bbt_num++;
                    }
                }
            }
        }
        /// <summary>
        /// 睡眠提神期音乐
        /// </summary>
        private void First_Calm_Period_Refreshing()
        {
            var i = 0;
            var _Audio_Seconds = 3;
            Random r = new Random();
            string strNMVType = "";

            // Refreshing level 1 plays a TS file on track 1 at second 3. It then plays a level 3
            // group A BB file at a random second from 10 to 20 times _Windows_Lfn, which is 180 to
            // 360 for a window of 18. Level 2 and other values add nothing.
            switch (is_Enter_Refreshing)
            {
                case 1:
                    i = r.Next(0, _lst_Audio_BB_TS.Count);
                    Audio_Play_Change(1, _Audio_Seconds, _lst_Audio_BB_TS[i].audio_name, _Audio_Volume_Start[1 - 1]);
                    _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == 3).ToList().OrderBy(x => x.serial_number).ToList();
                    i = r.Next(0, _lst_Audio_BB_Now.Count);
                    _Audio_Seconds = r.Next(_Windows_Lfn * 10, (_Windows_Lfn * 10) * 2 + 1);
                    Audio_Play_Change(1, _Audio_Seconds, _lst_Audio_BB_Now[i].audio_name, _Audio_Volume_Start[1 - 1]);
                    break;
                case 2:
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// 第一次平静期回到助眠
        /// </summary>
        private void First_Calm_Period_Sleeping()
        {
            var i = 0;
            var _Audio_Seconds = 0;
            Random r = new Random();
            string strNMVType = "";
            // Returning to sleep aid only resets the window to 18 and runs the normal BB and
            // prompt update.
            _Windows_Lfn_Change = 50 - 32;
            BBT_Change(_Windows_Lfn_Change);
        }

        //导入期音乐
        private void Import_Period()
        {
            // Lowers tracks 1 to 4 one step each toward their import-keep levels, with an
            // immediate volume action for each track still above its level. It then queues display
            // 1.6 and uses a 30-sample window. With defaults, track 1 goes 0.7, 0.67 and so on,
            // reaching 0.5 after seven calls; the last step is clipped from 0.49 to 0.5.
            var i = 0;
            Random r = new Random();
            if (_Audio_Volume[1 - 1] > _Audio_Import_Volume_Keep[1 - 1])
            {
                if (Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2) >= _Audio_Import_Volume_Keep[1 - 1])
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = _Audio_Import_Volume_Keep[1 - 1];
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[2 - 1] > _Audio_Import_Volume_Keep[2 - 1])
            {
                if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) >= _Audio_Import_Volume_Keep[2 - 1])
                {
                    _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                }
                else
                {
                    _Audio_Volume[2 - 1] = _Audio_Import_Volume_Keep[2 - 1];
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[2 - 1]);
            }

            if (_Audio_Volume[3 - 1] > _Audio_Import_Volume_Keep[3 - 1])
            {
                if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) >= _Audio_Import_Volume_Keep[3 - 1])
                {
                    _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                }
                else
                {
                    _Audio_Volume[3 - 1] = _Audio_Import_Volume_Keep[3 - 1];
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[3 - 1]);
            }

            if (_Audio_Volume[4 - 1] > _Audio_Import_Volume_Keep[4 - 1])
            {
                if (Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2) >= _Audio_Import_Volume_Keep[4 - 1])
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = _Audio_Import_Volume_Keep[4 - 1];
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
            if (g_Mode_Displays_Valid != AI_Mode_Displays["1.6"])
            {

            }
            // Key 0 must be free: Dictionary.Add throws if a key-0 text is still pending, and the
            // catch in Feedback_Real_CalculationData then ends the call.
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.6"].ToString());
            // Resetting the count after the add makes key 0 due on the next display tick.
            g_Working_Time = 0;
            _Windows_Lfn_Change = 30;
            BBT_Change(_Windows_Lfn_Change);
        }

        /// <summary>
        /// Adds 10 seconds per call. Once ZhuMian_Time_Play reaches its target, plays one prompt
        /// class on track 4 at the current track 4 level and draws the next target. When the last
        /// 42 samples are all 0 to 3, it mutes track 4 instead. For a window of 30, the next target
        /// is r.Next(300, 330), which is 300 to 329 seconds.
        /// </summary>
        private void ZhuMian_Change(int v_Windows_Lfn)
        {
            var i = 0;
            var _Audio_Seconds = 0;
            Random r = new Random();
            var _Audio_Volume_Seconds = 1;
            // On the first call after the two counted calls, the prompt is also shifted past the
            // HXYD voice.
            if (first_hrv_bbt_num == 2)
            {
                _Audio_Volume_Seconds += int_HXYD;
            }
            var Sleep_Stages = 42;
            if (_Sleep_Stages.Count > Sleep_Stages)
            {
                // When all of the last 42 samples are 0 to 3, track 4 is muted at second 2 on
                // every call.
                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - Sleep_Stages, Sleep_Stages).Count(x => x >= 0 && x <= 3) >= Sleep_Stages)
                {
                    if (_Audio_Volume[4 - 1] > 0)
                    {
                        _Audio_Volume[4 - 1] = 0;
                        Audio_Volume_Up_Doun_2(4, 2, _Audio_Volume[4 - 1]);
                    }
                }
            }
            ZhuMian_Time_Play += 10;
            if (ZhuMian_Time_Play >= ZhuMian_Time_Play_All)
            {
                var tmp_ZhuMian = 0;
                if (_Sleep_Stages.Count > Sleep_Stages)
                {

                    if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - Sleep_Stages, Sleep_Stages).Count(x => x >= 0 && x <= 3) >= Sleep_Stages)
                    {
                        tmp_ZhuMian = r.Next(4, 8);
                        // The class becomes 11, which reaches the default branch and mutes track
                        // 4.
                        tmp_ZhuMian = 11;
                    }
                    else
                    {
                        if (_Mode != 7)
                        {
                            // Outside mode 7: if at least 12 of the last 42 samples are 0 to 3,
                            // the class is 6 or 7; if fewer, it is 3, 4 or 5.
                            if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - Sleep_Stages, Sleep_Stages).Count(x => x >= 0 && x <= 3) >= 12)
                            {
                                tmp_ZhuMian = r.Next(6, 8);
                            }
                            else
                            {
                                tmp_ZhuMian = r.Next(3, 6);
                            }
                        }
                        else
                        {
                            // Mode 7 always uses class 4, and lowers the track 4 level by 0.2 when
                            // it is above its import-keep level.
                            tmp_ZhuMian = 4;
                            if (_Audio_Volume[4 - 1] > _Audio_Import_Volume_Keep[4 - 1])
                            {
                                _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - 0.2, 2);
                            }
                        }
                    }
                }
                else
                {
                    // With 42 samples or fewer, the class is 1 or 2 outside mode 7, and there is
                    // no prompt in mode 7.
                    if (_Mode != 7)
                    {
                        tmp_ZhuMian = r.Next(1, 3);
                    }
                    else
                    {
                        tmp_ZhuMian = 0;
                    }
                }
                // Class n plays a random E_E_n file, so the list for the chosen class must hold at
                // least one entry.
                switch (tmp_ZhuMian)
                {
                    case 0:
                        break;
                    case 1:
                        i = r.Next(0, _lst_Audio_E_E_1.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_1[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 2:
                        i = r.Next(0, _lst_Audio_E_E_2.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_2[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 3:
                        i = r.Next(0, _lst_Audio_E_E_3.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_3[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 4:
                        i = r.Next(0, _lst_Audio_E_E_4.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_4[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 5:
                        i = r.Next(0, _lst_Audio_E_E_5.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_5[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 6:
                        i = r.Next(0, _lst_Audio_E_E_6.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_6[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    case 7:
                        i = r.Next(0, _lst_Audio_E_E_7.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_7[i].audio_name, _Audio_Volume[4 - 1]);
                        break;
                    default:
                        if (_Audio_Volume[4 - 1] > 0)
                        {
                            _Audio_Volume[4 - 1] = 0;
                            Audio_Volume_Up_Doun_2(4, 2, _Audio_Volume[4 - 1]);
                        }
                        break;
                }
                ZhuMian_Time_Play = 0;
                if (_Mode != 7)
                {
                    ZhuMian_Time_Play_All = r.Next(v_Windows_Lfn * 10, v_Windows_Lfn * 10 + v_Windows_Lfn * 10 / 10);
                }
                else
                {
                    ZhuMian_Time_Play_All = r.Next(v_Windows_Lfn * 10 * 2, (v_Windows_Lfn * 10 + v_Windows_Lfn * 10 / 10) * 2);
                }
            }
        }

        /// <summary>
        /// While isDingWei is set, alternates two prompts on track 4 and counts 10 seconds per
        /// call. After the play target, a JY file plays and a pause of 60 to 90 seconds starts.
        /// After the pause, an E_E_4 file plays and a new play target of 180 to 240 seconds is
        /// drawn. Both play at second 5 at the current track 4 level, and the initial target of 0
        /// makes the first call play JY.
        /// </summary>
        private void DingWei_Change()
        {
            var i = 0;
            var _Audio_Seconds = 0;
            Random r = new Random();
            var _Audio_Volume_Seconds = 5;
            if (isDingWei == true)
            {
                if (is_DingWei_Play == true)
                {
                    DingWei_Time_Play = DingWei_Time_Play + 10;
                    if (DingWei_Time_Play >= DingWei_Time_Play_All)
                    {
                        i = r.Next(0, _lst_Audio_JY.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_JY[i].audio_name, _Audio_Volume[4 - 1]);
                        is_DingWei_Play = false;
                        DingWei_Time_Play = 0;
                        DingWei_Time_Stop = 0;
                        DingWei_Time_Stop_All = r.Next(1 * 60, 1 * 60 + 30 + 1);
                    }
                }
                else
                {
                    DingWei_Time_Stop = DingWei_Time_Stop + 10;
                    if (DingWei_Time_Stop >= DingWei_Time_Stop_All)
                    {
                        i = r.Next(0, _lst_Audio_E_E_4.Count);
                        Audio_Play_Change(4, _Audio_Volume_Seconds, _lst_Audio_E_E_4[i].audio_name, _Audio_Volume[4 - 1]);
                        is_DingWei_Play = true;
                        DingWei_Time_Play = 0;
                        DingWei_Time_Stop = 0;
                        DingWei_Time_Play_All = r.Next(3 * 60, 4 * 60 + 1);
                    }
                }
            }
        }
        //返回平静期音乐
        private void Back_Calm_Period()
        {
            // Raises track 1 toward 0.1 below its import-keep level and track 4 toward 0.3 below
            // it, one step per call. With defaults, track 1 at 0.2 rises to 0.23 toward a target
            // of 0.4. Levels at or above the target are left alone.
            if (_Audio_Volume[1 - 1] < Math.Round(_Audio_Import_Volume_Keep[1 - 1] - 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2) < Math.Round(_Audio_Import_Volume_Keep[1 - 1] - 0.1, 2))
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Import_Volume_Keep[1 - 1] - 0.1, 2);
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[4 - 1] < Math.Round(_Audio_Import_Volume_Keep[4 - 1] - 0.3, 2))
            {
                if (Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2) < Math.Round(_Audio_Import_Volume_Keep[4 - 1] - 0.3, 2))
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Import_Volume_Keep[4 - 1] - 0.3, 2);
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
            _Windows_Lfn_Change = 50 - 32;
            BBT_Change(_Windows_Lfn_Change);
        }
        //助眠期
        private void Sleep_Aid_Period()
        {
            // Lowers tracks 1 to 4 one step per call toward their sleep-aid levels, which are 0.2,
            // 0, 0 and 0.2 with defaults. It then queues display 1.7 at key 0 and uses a 48-sample
            // window, which makes BBT_Change pick group B at level 1.
            if (_Audio_Volume[1 - 1] > _Audio_Aid_Volume_Keep[1 - 1])
            {
                if (Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2) >= _Audio_Aid_Volume_Keep[1 - 1])
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = _Audio_Aid_Volume_Keep[1 - 1];
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[2 - 1] > _Audio_Aid_Volume_Keep[2 - 1])
            {
                if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) >= _Audio_Aid_Volume_Keep[2 - 1])
                {
                    _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                }
                else
                {
                    _Audio_Volume[2 - 1] = _Audio_Aid_Volume_Keep[2 - 1];
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[2 - 1]);
            }

            if (_Audio_Volume[3 - 1] > _Audio_Aid_Volume_Keep[3 - 1])
            {
                if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) >= _Audio_Aid_Volume_Keep[3 - 1])
                {
                    _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                }
                else
                {
                    _Audio_Volume[3 - 1] = _Audio_Aid_Volume_Keep[3 - 1];
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[3 - 1]);
            }

            if (_Audio_Volume[4 - 1] > _Audio_Aid_Volume_Keep[4 - 1])
            {
                if (Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2) >= _Audio_Aid_Volume_Keep[4 - 1])
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = _Audio_Aid_Volume_Keep[4 - 1];
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
            if (g_Mode_Displays_Valid != AI_Mode_Displays["1.7"])
            {

            }
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.7"].ToString());
            g_Working_Time = 0;
            _Windows_Lfn_Change = 48;
            BBT_Change(_Windows_Lfn_Change);
        }

        //深睡期
        private void Deep_Sleep_Period()
        {
            // Fades tracks 1 to 4 to 0, mutes track 5, queues display 1.8 and resets the display
            // count. All four fades share one step spacing, derived from track 1 so that its fade
            // lasts about 15 minutes, or 5 minutes in mode 7.
            var i = 0;
            Random r = new Random();
            var _Audio_Seconds = 0;
            var _Audio_Volume_Seconds = 0;

            if (_Mode != 7)
            {
                // Spacing = 900 / (level / step). Track 1 at 0.5 with a step of 0.03 needs 16.7
                // steps, so 900 / 16.67 gives 54 seconds, and the steps land at 0, 54, 108 and so
                // on. With track 1 already at 0, the quotient is infinite and Convert.ToInt32
                // throws OverflowException.
                _Audio_Volume_Seconds = Convert.ToInt32(15 * 60 / (_Audio_Volume[1 - 1] / _Audio_Volume_Reduce[1 - 1]));
            }
            else
            {
                _Audio_Volume_Seconds = Convert.ToInt32(5 * 60 / (_Audio_Volume[1 - 1] / _Audio_Volume_Reduce[1 - 1]));
            }

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[1 - 1] > 0)
                {
                    if (Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2) > 0)
                    {
                        _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_Reduce[1 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1 - 1] = 0;
                    }
                    // Steps start at second 0, so the first drop is immediate.
                    Audio_Volume_Up_Doun_2(1, _Audio_Seconds + i * _Audio_Volume_Seconds, _Audio_Volume[1 - 1]);
                }
                if (_Audio_Volume[1 - 1] == 0)
                {
                    break;
                }
            }

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[2 - 1] > 0)
                {
                    if (Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2) > 0)
                    {
                        _Audio_Volume[2 - 1] = Math.Round(_Audio_Volume[2 - 1] - _Audio_Volume_Reduce[2 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[2 - 1] = 0;
                    }
                    Audio_Volume_Up_Doun_2(2, _Audio_Seconds + i * _Audio_Volume_Seconds, _Audio_Volume[2 - 1]);
                }
                if (_Audio_Volume[2 - 1] == 0)
                {
                    break;
                }
            }

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[3 - 1] > 0)
                {
                    if (Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2) > 0)
                    {
                        _Audio_Volume[3 - 1] = Math.Round(_Audio_Volume[3 - 1] - _Audio_Volume_Reduce[3 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[3 - 1] = 0;
                    }
                    Audio_Volume_Up_Doun_2(3, _Audio_Seconds + i * _Audio_Volume_Seconds, _Audio_Volume[3 - 1]);
                }
                if (_Audio_Volume[3 - 1] == 0)
                {
                    break;
                }
            }

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[4 - 1] > 0)
                {
                    if (Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2) > 0)
                    {
                        _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_Reduce[4 - 1], 2);
                    }
                    else
                    {
                        _Audio_Volume[4 - 1] = 0;
                    }
                    Audio_Volume_Up_Doun_2(4, _Audio_Seconds + i * _Audio_Volume_Seconds, _Audio_Volume[4 - 1]);
                }
                if (_Audio_Volume[4 - 1] == 0)
                {
                    break;
                }
            }

            // Track 5 is cut to 0 in one immediate action rather than faded.
            if (_Audio_Volume[5 - 1] > 0)
            {
                _Audio_Volume[5 - 1] = 0;
                Audio_Volume_Up_Doun(5, 0);
            }
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.8"].ToString());
            g_Working_Time = 0;
        }
        //第N次疑似入眠准备期
        private void N_Sleep_Suspected_Ready_Period()
        {
            // Sets track 1 to 0.1 and track 4 to 0.2 at once, queues display 1.6, and runs the BB
            // and prompt update with an 18-sample window.
            _Audio_Volume[1 - 1] = 0.1;
            Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            _Audio_Volume[4 - 1] = 0.2;
            Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.6"].ToString());
            g_Working_Time = 0;
            _Windows_Lfn_Change = 50 - 32;
            BBT_Change(_Windows_Lfn_Change);
        }
        //第N次入眠准备期
        private void N_Sleep_Ready_Period()
        {
            // Raises tracks 1 and 4 toward their import-keep levels. A level below half the target
            // first jumps to half, then one step is added; with defaults, track 1 at 0.1 becomes
            // 0.25 and then 0.28.
            if (_Audio_Volume[1 - 1] < Math.Round(_Audio_Import_Volume_Keep[1 - 1] / 2, 2))
            {
                _Audio_Volume[1 - 1] = Math.Round(_Audio_Import_Volume_Keep[1 - 1] / 2, 2);
            }
            if (_Audio_Volume[1 - 1] < _Audio_Import_Volume_Keep[1 - 1])
            {
                if (Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2) < _Audio_Import_Volume_Keep[1 - 1])
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = _Audio_Import_Volume_Keep[1 - 1];
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[4 - 1] < Math.Round(_Audio_Import_Volume_Keep[4 - 1] / 2, 2))
            {
                _Audio_Volume[4 - 1] = Math.Round(_Audio_Import_Volume_Keep[4 - 1] / 2, 2);
            }
            if (_Audio_Volume[4 - 1] < _Audio_Import_Volume_Keep[4 - 1])
            {
                if (Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2) < _Audio_Import_Volume_Keep[4 - 1])
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = _Audio_Import_Volume_Keep[4 - 1];
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
            _Windows_Lfn_Change = 50 - 32;
            BBT_Change(_Windows_Lfn_Change);
        }
        //第N次入眠平静期
        private void N_Back_Calm_Period()
        {
            // Raises tracks 1 and 4 one step per call toward 0.1 above their import-keep levels,
            // which is 0.6 and 0.9 with defaults.
            if (_Audio_Volume[1 - 1] < Math.Round(_Audio_Import_Volume_Keep[1 - 1] + 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2) < Math.Round(_Audio_Import_Volume_Keep[1 - 1] + 0.1, 2))
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_Reduce[1 - 1], 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Import_Volume_Keep[1 - 1] + 0.1, 2);
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[4 - 1] < Math.Round(_Audio_Import_Volume_Keep[4 - 1] + 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2) < Math.Round(_Audio_Import_Volume_Keep[4 - 1] + 0.1, 2))
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_Reduce[4 - 1], 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Import_Volume_Keep[4 - 1] + 0.1, 2);
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
            _Windows_Lfn_Change = 50 - 32;
            BBT_Change(_Windows_Lfn_Change);
        }

        /// <summary>
        /// 体动多增音量
        /// </summary>
        private void BM_Up_Volume()
        {
            // Adds 0.05 to tracks 1 and 4, up to half their start levels. Track 1 with a start of
            // 0.7 is capped at 0.35, so 0.32 becomes 0.35, not 0.37.
            if (_Audio_Volume[1 - 1] < Math.Round(_Audio_Volume_Start[1 - 1] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[1 - 1] / 2, 2))
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume_Start[1 - 1] / 2, 2);
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[4 - 1] < Math.Round(_Audio_Volume_Start[4 - 1] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[4 - 1] / 2, 2))
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume_Start[4 - 1] / 2, 2);
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
        }
        /// <summary>
        /// 体动少减音量
        /// </summary>
        private void BM_Down_Volume()
        {
            // Subtracts 0.05 from tracks 1 and 4 and clips at 0. Tracks already at 0 get no
            // action.
            if (_Audio_Volume[1 - 1] > 0)
            {
                if (Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[1 - 1] = Math.Round(_Audio_Volume[1 - 1] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[1 - 1] = 0;
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[1 - 1]);
            }

            if (_Audio_Volume[4 - 1] > 0)
            {
                if (Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[4 - 1] = Math.Round(_Audio_Volume[4 - 1] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[4 - 1] = 0;
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[4 - 1]);
            }
        }
        /// <summary>
        /// 音频播放控制
        /// </summary>
        /// <param name="vAudioTrack">音频轨道</param>
        /// <param name="vPlanSeconds">计划时间，单位秒</param>
        /// <param name="vFileName">文件名，带后缀名</param>
        /// <param name="Volume">音量0.0~1.0</param>
        private void Audio_Play_Change(int vAudioTrack, Int32 vPlanSeconds, string vFileName, double Volume)
        {
            // Operation 1 is a play entry. Every action, whether play or volume, is appended to
            // _return in call order, not sorted by time.
            AudioPlan audioPlan = new AudioPlan();
            audioPlan.AudioTrack = vAudioTrack;
            audioPlan.PlanSeconds = vPlanSeconds;
            audioPlan.Operation = 1;
            audioPlan.FileNameWithExtension = vFileName;
            audioPlan.Volume = Volume;
            _return.Add(audioPlan);
        }
        /// <summary>
        /// 音量大小控制
        /// </summary>
        /// <param name="vAudioTrack">音频轨道</param>
        /// <param name="Volume">音量0.0~1.0</param>
        private void Audio_Volume_Up_Doun(int vAudioTrack, double Volume)
        {
            // Operation 3 with second 0 is an immediate volume change within the returned plan.
            AudioPlan audioPlan = new AudioPlan();
            audioPlan.AudioTrack = vAudioTrack;
            audioPlan.PlanSeconds = 0;
            audioPlan.Operation = 3;
            audioPlan.FileNameWithExtension = "";
            audioPlan.Volume = Volume;
            _return.Add(audioPlan);
        }

        /// <summary>
        /// 音量大小控制
        /// </summary>
        /// <param name="vAudioTrack">音频轨道</param>
        /// <param name="vPlanSeconds">计划时间，单位秒</param>
        /// <param name="Volume">音量0.0~1.0</param>
        private void Audio_Volume_Up_Doun_2(int vAudioTrack, int vPlanSeconds, double Volume)
        {
            // The same operation 3 at a given second; each ramp schedules one of these per step.
            AudioPlan audioPlan = new AudioPlan();
            audioPlan.AudioTrack = vAudioTrack;
            audioPlan.PlanSeconds = vPlanSeconds;
            audioPlan.Operation = 3;
            audioPlan.FileNameWithExtension = "";
            audioPlan.Volume = Volume;
            _return.Add(audioPlan);
        }

        /// <summary>
        /// Picks up to two AI voice clips for the state entries with the lowest State values,
        /// skipping the two used in the last round. It schedules them back to back on track 5 and
        /// adds their screen texts. It runs only while every stage so far is 4 or above and the
        /// opening voice is over, on a thinning schedule up to 90 samples. Between rounds it may
        /// play an E_E_0 prompt instead.
        /// </summary>
        private void AI_Voice_Interaction()
        {
            try
            {
                var Music = 0;
                Random r = new Random();
                // A new list is created on each call; Get_Audio_Plant reads the field afterwards,
                // so it returns this one.
                lst_AI_Screen_Display = new List<string>();
                if (_Sleep_Stages.Count * 10 <= _AudioTrack_5_Finish_Times)
                {
                    return;
                }
                // Any stage from 0 to 3 in the history ends AI voice for the rest of the session.
                if (_Sleep_Stages.Count(x => x >= 0 && x < 4) > 0)
                {
                    return;
                }

                // Rounds run at samples 6, 12 and so on up to 30, then at 42 and 54, then at 78.
                // Between rounds, an E_E_0 prompt on track 5 is possible at 48, 72 and 84, when
                // brain activity is 3 or more and drowsiness is 2 or less.
                if (_Sleep_Stages.Count <= 30)
                {
                    if (_Sleep_Stages.Count % 6 != 0)
                    {
                        return;
                    }
                }
                if (_Sleep_Stages.Count > 30 && _Sleep_Stages.Count <= 60)
                {
                    if ((_Sleep_Stages.Count - 30) % 12 != 0)
                    {
                        if ((_Sleep_Stages.Count - 30) % 18 == 0 && _Sleep_Stages.Count - 30 != (18 * 3))
                        {
                            if (_lst_Brain_Activity_Level.Last() >= 3 && _lst_Drowsiness_Level.Last() <= 2)
                            {
                                Music = r.Next(0, _lst_Audio_E_E_0.Count);
                                Audio_Play_Change(5, 0, _lst_Audio_E_E_0[Music].audio_name, _Audio_Volume_Start[5 - 1]);
                            }
                        }
                        return;
                    }
                }
                if (_Sleep_Stages.Count > 60 && _Sleep_Stages.Count <= 90)
                {
                    if ((_Sleep_Stages.Count - 60) % 18 != 0)
                    {
                        if ((_Sleep_Stages.Count - 60) % 12 == 0)
                        {
                            if (_lst_Brain_Activity_Level.Last() >= 3 && _lst_Drowsiness_Level.Last() <= 2)
                            {
                                Music = r.Next(0, _lst_Audio_E_E_0.Count);
                                Audio_Play_Change(5, 0, _lst_Audio_E_E_0[Music].audio_name, _Audio_Volume_Start[5 - 1]);
                            }
                        }
                        return;
                    }
                }
                if (_Sleep_Stages.Count > 90)
                {
                    return;
                }

                int i = 0;

                List<int> index = new List<int>();

                StateData tmp_StateData;
                List<StateData> lstData_Source = new List<StateData>();
                List<StateData> lstData_target = new List<StateData>();
                List<StateData> lstBroadcast = new List<StateData>();
                // Entries get Index = position + 1 and State = the value in index. OrderBy is
                // stable, so equal States keep their position order.
                for (i = 0; i < index.Count; i++)
                {
                    tmp_StateData = new StateData();
                    tmp_StateData.Index = i + 1;
                    tmp_StateData.State = index[i];
                    lstData_Source.Add(tmp_StateData);
                }
                lstData_target = lstData_Source.OrderBy(x => x.State).ToList();
                // The first round takes the two lowest States; later rounds first remove the two
                // entries broadcast last time.
                if (lst_StateData_History.Count == 0)
                {
                    for (i = 0; i < 2; i++)
                    {
                        lst_StateData_History.Add(lstData_target[i]);
                        lstBroadcast.Add(lstData_target[i]);
                    }
                }
                else
                {
                    for (i = 0; i < 2; i++)
                    {
                        lstData_target.RemoveAll(x => x.State == lst_StateData_History[i].State && x.Index == lst_StateData_History[i].Index);
                    }
                    lst_StateData_History.Clear();
                    for (i = 0; i < 2; i++)
                    {
                        lst_StateData_History.Add(lstData_target[i]);
                        lstBroadcast.Add(lstData_target[i]);
                    }
                }

                // If category 6 or 8 is in the pair, only one entry stays: the one with the
                // strictly lower State, or the other entry on a tie.
                if (lstBroadcast.Count > 1)
                {
                    if (lstBroadcast[0].Index == 6)
                    {
                        if (lstBroadcast[0].State < lstBroadcast[1].State)
                        {
                            lstBroadcast.RemoveAt(1);
                        }
                        else
                        {
                            lstBroadcast.RemoveAt(0);
                        }
                    }
                }
                if (lstBroadcast.Count > 1)
                {
                    if (lstBroadcast[0].Index == 8)
                    {
                        if (lstBroadcast[0].State < lstBroadcast[1].State)
                        {
                            lstBroadcast.RemoveAt(1);
                        }
                        else
                        {
                            lstBroadcast.RemoveAt(0);
                        }
                    }
                }
                if (lstBroadcast.Count > 1)
                {
                    if (lstBroadcast[1].Index == 6)
                    {
                        if (lstBroadcast[1].State < lstBroadcast[0].State)
                        {
                            lstBroadcast.RemoveAt(0);
                        }
                        else
                        {
                            lstBroadcast.RemoveAt(1);
                        }
                    }
                }
                if (lstBroadcast.Count > 1)
                {
                    if (lstBroadcast[1].Index == 8)
                    {
                        if (lstBroadcast[1].State < lstBroadcast[0].State)
                        {
                            lstBroadcast.RemoveAt(0);
                        }
                        else
                        {
                            lstBroadcast.RemoveAt(1);
                        }
                    }
                }

                // A State of 4 is not broadcast next to a lower State: with 2 and 4, only the 2 is
                // kept.
                if (lstBroadcast.Count > 1)
                {
                    if (lstBroadcast[0].State < 4 && lstBroadcast[1].State == 4)
                    {
                        lstBroadcast.RemoveAt(1);
                    }
                }
                List<Sleep_Audio> _lst_Audio_AI = new List<Sleep_Audio>();
                List<Sleep_Audio> _lst_Audio_AI_Rand = new List<Sleep_Audio>();
                Random rAI = new Random();
                var index_1 = 0;
                for (i = 0; i < lstBroadcast.Count; i++)
                {
                    _lst_Audio_AI = new List<Sleep_Audio>();
                    // Clips are looked up by audio_group "Index.State", for example "3.2", the
                    // same key form as AI_Screen_Display. A state without clips is skipped.
                    _lst_Audio_AI = _Sleep_Audio.Where(t => t.audio_type == "AI" && t.audio_group == lstBroadcast[i].Index.ToString() + "." + lstBroadcast[i].State.ToString()).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_AI.Count > 0)
                    {
                        index_1 = rAI.Next(0, _lst_Audio_AI.Count);
                        _lst_Audio_AI_Rand.Add(_lst_Audio_AI[index_1]);
                    }
                }
                if (_lst_Audio_AI_Rand.Count > 0)
                {
                    // Rounds after 30 samples lower track 5 by 0.03 before playing, for example
                    // from 0.3 to 0.27.
                    if (_Sleep_Stages.Count > 30 && _Sleep_Stages.Count <= 60)
                    {
                        _Audio_Volume[5 - 1] = Math.Round(_Audio_Volume[5 - 1] - 0.03, 2);
                    }
                    else if (_Sleep_Stages.Count > 60 && _Sleep_Stages.Count <= 90)
                    {
                        _Audio_Volume[5 - 1] = Math.Round(_Audio_Volume[5 - 1] - 0.03, 2);
                    }
                }
                int _Audio_Volume_Seconds = 0;
                for (i = 0; i < _lst_Audio_AI_Rand.Count; i++)
                {
                    // Each clip starts one second after the previous one ends; durations of 8 and
                    // 6 give starts at 0 and 9.
                    Audio_Play_Change(5, _Audio_Volume_Seconds, _lst_Audio_AI_Rand[i].audio_name, _Audio_Volume[5 - 1]);
                    _Audio_Volume_Seconds += _lst_Audio_AI_Rand[i].duration + 1;
                    // The indexer throws KeyNotFoundException when the group has no screen text.
                    // The catch then clears the screen list, while clips already added stay in
                    // _return.
                    lst_AI_Screen_Display.Add(AI_Screen_Display[_lst_Audio_AI_Rand[i].audio_group]);
                }
            }
            catch (Exception ee)
            {
                string tmp_Result = ee.ToString();
                lst_AI_Screen_Display.Clear();
            }
        }
    }
}
