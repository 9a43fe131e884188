/*
 * Builds a sleep-feedback session from a user profile, a JSON audio catalogue, and past and
 * current sleep summaries, then produces the first audio plan and screen text. The constructor
 * stores these inputs and can replace the AI_Screen_Display and Audio_Volume dictionaries with
 * data read from JSON. Initialization then splits Audio_Volume into five volume bands and chooses
 * a path based on _Mode. With _Mode set, it runs Initialization_Plan_4 under g_Displays_Lock and
 * starts a thread that, about once a second, sends due entries of g_lstTime_Mode_Displays through
 * Mode_Displays_Event. Otherwise it plays one random sleep-assessment track; a null result means
 * no plan was produced.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        #region 定义变量

        Thread threadSleep;
        /// <summary>
        /// Runs Mode_Displays in the background; Initialization aborts a live instance before it
        /// starts a replacement.
        /// </summary>
        Thread threadMode_Displays;
        /// <summary>
        /// Keeps the Mode_Displays loop running while true; Initialization sets it, and a second
        /// call on the _Mode path returns null once it is already set.
        /// </summary>
        bool IsDo = false;
        UserInfo _user_info = new UserInfo();
        /// <summary>
        /// Audio plans built during the current step; Initialization hands them out and copies them
        /// into _return_Head_Yes and _return_Head_No.
        /// </summary>
        List<AudioPlan> _return = new List<AudioPlan>();
        bool _Mode = true;
        List<SleepSummaryData> _lst_HistorySleepData = new List<SleepSummaryData>();
        SleepSummaryData _TodaySleepData = new SleepSummaryData();
        int _Sleep_Number = 0;
        List<Sleep_Audio> _Sleep_Audio = new List<Sleep_Audio>();
        bool _Restart = false;
        int _Device_Type = (int)Device_Type.P1;
        List<int> _Sleep_Stages = new List<int>();
        List<int> _lst_Bed_Hr_Trend = new List<int>();
        List<int> _lst_Bed_Br_Trend = new List<int>();
        List<int> _lst_Bed_Bm_Trend = new List<int>();
        List<double> _lst_Bed_Br_Ave = new List<double>();
        List<int> _lst_Bed_Bm_Num = new List<int>();
        List<int> _lst_Bed_Shake_Num = new List<int>();
        List<int> _Sleep_Stages_Temp = new List<int>();
        List<BedInfo> _Bed_Info_Temp = new List<BedInfo>();
        List<HandInfo> _Hand_Info_Temp = new List<HandInfo>();
        List<double> _lst_Hand_Hr_Ave = new List<double>();
        List<int> _lst_Hand_Bm_Num = new List<int>();
        List<Sleep_Audio> _lst_Audio_BB = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_BC = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_EA_EB = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_EC_ED = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_NMV = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_N2 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_M2 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_VA = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_VBCD = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_VM = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_M_B = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_VE = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_VF = new List<Sleep_Audio>();
        List<double> _Audio_Volume_Disconnect = new List<double>();
        bool _is_BLE_Disconnect = false;
        /// <summary>
        /// Five start volumes taken from Audio_Volume keys 1 to 5; index 4 sets the volume of the
        /// first sleep-assessment track.
        /// </summary>
        List<double> _Audio_Volume_Start = new List<double>();
        /// <summary>
        /// This list and the next two fill from Audio_Volume keys 6-10, 11-15 and 16-20, five
        /// values each, in key order.
        /// </summary>
        List<double> _Audio_Volume = new List<double>();
        List<double> _Audio_Volume_Reduce = new List<double>();
        List<double> _Audio_Import_Volume_Keep = new List<double>();
        /// <summary>
        /// Filled from Audio_Volume keys 21 to 25.
        /// </summary>
        List<double> _Audio_Aid_Volume_Keep = new List<double>();
        double _Audio_Volume_Fast = 0.1D;
        double _Audio_Volume_BM = 0.05D;
        bool isFirstSleep = true;
        int[] vStartTime = new int[5];
        string _Now_Stages = "平静期";
        string _N_OR_M = "";
        bool isPlayPoint = false;
        int _B_Change_Num = 0;
        int _Bed_Br_Hz_Index = 0;
        bool isDeepSleep = false;
        bool is_Suspected_Ready = false;
        int _AudioTrack_5_Finish_Times = 0;
        bool is_Need_Stop = false;
        bool is_Enter_Import = false;
        int is_Enter_Refreshing = 0;
        string _BBT_OR_Point = "";
        bool _Is_Do_BBT_OR_Point = false;
        List<Sleep_Audio> _lst_Audio_SSA = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_ESA = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_PSA = new List<Sleep_Audio>();
        /// <summary>
        /// _return_Head_Yes holds every plan from Initialization; _return_Head_No holds the same
        /// plans minus those on AudioTrack 5.
        /// </summary>
        List<AudioPlan> _return_Head_Yes = new List<AudioPlan>();
        List<AudioPlan> _return_Head_No = new List<AudioPlan>();
        List<AudioPlan> _return_Mode_Switching = new List<AudioPlan>();
        int _Programme_Type = 1;
        int _TrainTime = 20;
        bool _isAutoWakeUp = true;

        List<DictionaryContent> _lst_dictionaryContents = new List<DictionaryContent>();
        List<DictionaryVolumeContent> _lst_dictionaryVolumeContents = new List<DictionaryVolumeContent>();
        AudioPlan_ScreenDisplays audioPlan_ScreenDisplays = new AudioPlan_ScreenDisplays();
        /// <summary>
        /// Passed out as Screen_Displays with the first plan.
        /// </summary>
        List<string> lst_AI_Screen_Display = new List<string>();
        bool is_301_VA = false;
        int g_Audio_BBT_Type = 1;

        List<Sleep_Audio> _lst_Audio_BB_TS = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_0 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_1 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_2 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_3 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_4 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_5 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_6 = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_E_E_7 = new List<Sleep_Audio>();

        List<Sleep_Audio> _lst_Audio_HX_A = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_HX_B = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_Audio_JY = new List<Sleep_Audio>();
        List<Sleep_Audio> _lst_HXYD = new List<Sleep_Audio>();

        /// <summary>
        /// The last value taken from the schedule; Mode_Displays compares against it so a repeated
        /// value is sent as an empty string.
        /// </summary>
        string g_Mode_Displays_Valid = "";
        /// <summary>
        /// Schedule that maps a tick count to the display value that becomes due at that tick.
        /// </summary>
        Dictionary<int, string> g_lstTime_Mode_Displays = new Dictionary<int, string>();
        /// <summary>
        /// Counts passes of the Mode_Displays loop and is compared against the schedule keys.
        /// </summary>
        int g_Working_Time = 0;
        /// <summary>
        /// Guards g_lstTime_Mode_Displays and g_Working_Time, which both the display thread and
        /// Initialization touch.
        /// </summary>
        readonly object g_Displays_Lock = new object();
        string g_Mode_Displays = "";
        /// <summary>
        /// While set, Mode_Displays lets only its two wake-related values through to subscribers.
        /// </summary>
        bool is_WakeUp_Start = false;
        SleepDate_Stages _sleepDate_Stages = new SleepDate_Stages();
        List<double> _lst_Hand_Lfn = new List<double>();
        List<int> _lst_Drowsiness_Level = new List<int>();
        List<int> _lst_Brain_Activity_Level = new List<int>();
        List<StateData> lst_StateData_History = new List<StateData>();
        bool is_hrv_bbt = false;
        double g_Lfn_Level = 2;
        List<Sleep_Audio> _lst_Audio_BB_Now = new List<Sleep_Audio>();
        int int_HXYD = 0;
        #endregion

        #region 开始数据

        int _Windows_1 = 6;
        bool is_Import_Period_Start = false;
        int _Windows_Lfn_Change = 18;
        int ZhuMian_Time_Play_All = 0;
        int ZhuMian_Time_Play = 0;
        int first_hrv_bbt_num = 0;

        #endregion

        int _Windows_Lfn = 18;


        /// <summary>
        /// 构造函数
        /// </summary>
        public FeedbackAssessment(UserInfo vUserInfo, string vAudioJson, List<SleepSummaryData> vHistorySleepData, SleepSummaryData vTodaySleepData, bool vMode = true, bool vRestart = false, int vDevice_Type = (int)Device_Type.P1, string vAIJson = "", string vAudioVolumeJson = "")
        {
            _user_info = vUserInfo;
            // The catalogue must be a JSON array of Sleep_Audio; the lists built later are
            // filtered from this one.
            _Sleep_Audio = JsonConvert.DeserializeObject<List<Sleep_Audio>>(vAudioJson);
            _Mode = vMode;
            _lst_HistorySleepData = vHistorySleepData;
            _TodaySleepData = vTodaySleepData;
            _Restart = vRestart;
            _Device_Type = vDevice_Type;

            Random r = new Random();
            // Random.Next excludes its upper bound, so _Programme_Type is 1 or 2.
            _Programme_Type = r.Next(1, 3);

            // An empty string leaves AI_Screen_Display as it is; otherwise its entries are
            // replaced, not merged.
            if (vAIJson != "")
            {
                int _Count = 0;
                int _i = 0;
                string _language = "CHS";
                List<Dictionary<string, string>> lstAI_Screen_Display = new List<Dictionary<string, string>>();
                // The list wraps the single AI_Screen_Display dictionary, so the loop below runs
                // once and rewrites that dictionary in place.
                lstAI_Screen_Display.Add(AI_Screen_Display);
                _lst_dictionaryContents = JsonConvert.DeserializeObject<List<DictionaryContent>>(vAIJson);
                for (_Count = 0; _Count < lstAI_Screen_Display.Count; _Count++)
                {
                    List<DictionaryContent> lst_DictionaryContent = new List<DictionaryContent>();
                    // Only rows in the CHS language are kept, ordered by ID.
                    lst_DictionaryContent = _lst_dictionaryContents.Where(t => t.language == _language).ToList().OrderBy(x => x.ID).ToList();

                    lstAI_Screen_Display[_Count].Clear();
                    for (_i = 0; _i < lst_DictionaryContent.Count; _i++)
                    {
                        // The key joins group and serial_number with a dot, e.g. group 3 and
                        // serial 2 give "3.2"; a repeated pair makes Add throw ArgumentException.
                        lstAI_Screen_Display[_Count].Add(lst_DictionaryContent[_i].group.ToString() + "." + lst_DictionaryContent[_i].serial_number.ToString(), lst_DictionaryContent[_i].Content);
                    }
                }
            }
            // An empty string leaves Audio_Volume as it is; otherwise it is cleared and refilled
            // from the JSON rows.
            if (vAudioVolumeJson != "")
            {
                int _Count = 0;
                int _i = 0;
                List<Dictionary<int, double>> lstAudio_Volume = new List<Dictionary<int, double>>();
                lstAudio_Volume.Add(Audio_Volume);
                _lst_dictionaryVolumeContents = JsonConvert.DeserializeObject<List<DictionaryVolumeContent>>(vAudioVolumeJson);
                for (_Count = 0; _Count < lstAudio_Volume.Count; _Count++)
                {
                    List<DictionaryVolumeContent> lst_DictionaryContent = new List<DictionaryVolumeContent>();
                    lst_DictionaryContent = _lst_dictionaryVolumeContents.ToList().OrderBy(x => x.ID).ToList();

                    lstAudio_Volume[_Count].Clear();
                    for (_i = 0; _i < lst_DictionaryContent.Count; _i++)
                    {
                        // ID becomes the key and Content is parsed as a double with the current
                        // culture, e.g. ID 6 with Content "0.4" gives 6 → 0.4; a repeated ID or
                        // non-numeric content throws.
                        lstAudio_Volume[_Count].Add(lst_DictionaryContent[_i].ID, Convert.ToDouble(lst_DictionaryContent[_i].Content));
                    }
                }
            }
        }

        /// <summary>
        /// BRARENEX.Sleep.Feedback.Upgrade 初始化 请  务必要放在构造函数中 ！！！
        /// </summary>
        public AudioPlan_ScreenDisplays Initialization()
        {
            //固有数据
            for (int _i = 1; _i < 6; _i++)
            {
                // Audio_Volume needs keys 1 to 25 for these five loops; a missing key throws
                // KeyNotFoundException.
                _Audio_Volume_Start.Add(Audio_Volume[_i]);
            }
            for (int _i = 6; _i < 11; _i++)
            {
                _Audio_Volume.Add(Audio_Volume[_i]);
            }
            for (int _i = 11; _i < 16; _i++)
            {
                _Audio_Volume_Reduce.Add(Audio_Volume[_i]);
            }
            for (int _i = 16; _i < 21; _i++)
            {
                _Audio_Import_Volume_Keep.Add(Audio_Volume[_i]);
            }
            for (int _i = 21; _i < 26; _i++)
            {
                _Audio_Aid_Volume_Keep.Add(Audio_Volume[_i]);
            }

            if (_Mode)
            {
                // Holding g_Displays_Lock here stops Initialization_Plan_4 from overlapping the
                // display loop, which takes the same lock around the schedule and the tick
                // counter.
                lock (g_Displays_Lock)
                {
                    Initialization_Plan_4();
                }
                if (IsDo)
                {
                    return null;
                }
                // IsDo must be true before the thread starts, or the while loop in Mode_Displays
                // exits at once.
                IsDo = true;

                if (threadMode_Displays != null)
                {
                    if (threadMode_Displays.IsAlive)
                    {
                        // Ensures that only one display loop runs and raises Mode_Displays_Event.
                        threadMode_Displays.Abort();
                    }
                }
                threadMode_Displays = null;
                threadMode_Displays = new Thread(Mode_Displays);
                threadMode_Displays.Start();
            }
            else
            {
                // Each list holds the catalogue entries of one audio_type, ordered by
                // serial_number.
                _lst_Audio_SSA = _Sleep_Audio.Where(t => t.audio_type == "SSA").ToList().OrderBy(x => x.serial_number).ToList();
                _lst_Audio_ESA = _Sleep_Audio.Where(t => t.audio_type == "ESA").ToList().OrderBy(x => x.serial_number).ToList();
                _lst_Audio_PSA = _Sleep_Audio.Where(t => t.audio_type == "PSA").ToList().OrderBy(x => x.serial_number).ToList();

                // Cleared so that the result holds only plans from this call.
                _return.Clear();
                List<Sleep_Audio> lstSleep_AudioS = Start_Sleep_Assessment();
                Random random = new Random();
                int num = 0;
                if (lstSleep_AudioS != null && lstSleep_AudioS.Count > 0)
                {
                    // Next(0, Count) always gives a valid index, e.g. 0 to 2 for three tracks; a
                    // null or empty list skips playback.
                    num = random.Next(0, lstSleep_AudioS.Count);
                    // Plays on track 5 at offset 0 with the fifth start volume, which is
                    // Audio_Volume key 5.
                    Audio_Play_Change(5, 0, lstSleep_AudioS[num].audio_name, _Audio_Volume_Start[4]);
                }
            }

            if (_return != null && _return.Count != 0)//没有AID文件，失去唤醒功效
            {
                // An empty plan list returns null instead of an object with no plans.
                audioPlan_ScreenDisplays.AudioPlans = _return;
                audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                audioPlan_ScreenDisplays.ErrMessage = "";

                _return_Head_Yes.AddRange(_return);
                List<AudioPlan> _return_Temp = new List<AudioPlan>();
                _return_Temp.AddRange(_return);
                // E.g. plans on tracks 1, 2 and 5 leave 1 and 2 in _return_Head_No.
                _return_Temp.RemoveAll(x => x.AudioTrack == 5);
                _return_Head_No.AddRange(_return_Temp);

                return audioPlan_ScreenDisplays;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 模式切换列表
        /// </summary>
        void Mode_Displays()
        {
            // Any exception, including the ThreadAbortException from Abort, ends the loop and the
            // thread without being reported.
            try
            {
                // Each pass reads the schedule under the lock, raises the event outside it,
                // advances the tick, then sleeps.
                while (IsDo)
                {
                    lock (g_Displays_Lock)
                    {
                    if (g_lstTime_Mode_Displays.Count > 0)
                    {
                        // The schedule is re-sorted on every pass so that First() is the smallest
                        // tick, whatever order entries were added in.
                        g_lstTime_Mode_Displays = g_lstTime_Mode_Displays.OrderBy(x => x.Key).ToDictionary(x => x.Key, y => y.Value);

                        // An entry fires once its key is at or below the current tick, so a key
                        // already below g_Working_Time fires late instead of blocking later entries.
                        if (g_lstTime_Mode_Displays.First().Key <= g_Working_Time)
                        {
                            // A value equal to the last one taken is sent as an empty string, so
                            // subscribers see only changes; e.g. {10:"A", 20:"A"} sends "A" at
                            // tick 10 and "" at tick 20.
                            if (g_Mode_Displays_Valid != g_lstTime_Mode_Displays.First().Value)
                            {
                                g_Mode_Displays = g_lstTime_Mode_Displays.First().Value;
                                g_Mode_Displays_Valid = g_Mode_Displays;
                                // A filtered value is still stored in g_Mode_Displays_Valid, so a
                                // later repeat of it stays suppressed after wake-up ends.
                                if (is_WakeUp_Start)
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

                            // The entry is consumed only while a subscriber is attached. With no
                            // handler the key stays at the head until a subscriber attaches.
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

                    // Raised on every pass, with an empty string when nothing is due; the handler
                    // runs outside the lock and on this thread.
                    if (Mode_Displays_Event != null)
                    {
                        Mode_Displays_Event(g_Mode_Displays);
                    }

                    lock (g_Displays_Lock)
                    {
                        // Incremented under the lock that guards the schedule comparison above.
                        g_Working_Time++;
                    }

                    // About one tick per second plus handler time, so schedule keys work roughly
                    // as seconds since the thread started.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
