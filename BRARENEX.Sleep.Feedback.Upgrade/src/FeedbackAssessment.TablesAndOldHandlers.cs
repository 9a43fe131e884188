using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        /// <summary>  
        /// 反馈事件  
        /// </summary>  
        public event Feedback_Handle Sleep_Feedback_Event;
        // 反馈事件停止  
        public event Feedback_Handle_Stop Sleep_Feedback_Event_Stop;
        // 模块显示事件  
        public event Mode_Displays_Handle Mode_Displays_Event;

        /// <summary>
        /// Keys are strings of the form category.level, so a lookup must use the exact text such as
        /// "2.3". Not every category has all four levels: category 6 has no "6.3", 7 has only
        /// levels 2 and 1, and 8 has only level 1. Reading an absent key through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> AI_Screen_Display = new Dictionary<string, string>()
        {
            {"1.4","思考活动：放空。"},
            {"1.3","思考活动：有些活跃。"},
            {"1.2","大脑活动：比较活跃。"},
            {"1.1","思考活动：比较活跃。"},
            {"2.4","情绪波动：无。"},
            {"2.3","情绪波动：轻微。"},
            {"2.2","情绪波动：有些。"},
            {"2.1","情绪波动：明显。"},
            {"3.4","紧张状态：无。"},
            {"3.3","紧张状态：轻度。"},
            {"3.2","紧张状态：中度。"},
            {"3.1","紧张状态：重度。"},
            {"4.4","低落状态：无。"},
            {"4.3","低落状态：轻微。"},
            {"4.2","低落状态：有些。"},
            {"4.1","低落状态：明显。"},
            {"5.4","疲劳状态：无。"},
            {"5.3","疲劳状态：轻度。"},
            {"5.2","疲劳状态：中度。"},
            {"5.1","疲劳状态：重度。"},
            {"6.4","配合程度：高。"},
            {"6.2","配合程度：中。"},
            {"6.1","配合程度：低。"},
            {"7.2","情感活动：内心无奈。"},
            {"7.1","情感活动：内心抵触。"},
            {"8.1","体动情况：多。"},
        };
        // 音量表 1-4为起始 音量 5-9为反馈基础 音量 10-14为持续下降 15-19声音持续恒定 20-25持续上升音量表
        private static Dictionary<int, double> Audio_Volume = new Dictionary<int, double>()
        {
            { 1,0.7}, //主乐音
            { 2,0.2}, //背景音乐1
            { 3,0.15},//背景音乐2
            { 4,1},   //背景音乐3
            { 5,0.3 },//导入
            { 6,0.7}, //主乐音
            { 7,0.2}, //背景音乐1
            { 8,0.15},//背景音乐2
            { 9,1},   //背景音乐3
            { 10,0.3 },//导入
            { 11,0.03 },//主乐音
            { 12,0.01 },//背景音乐1
            { 13,0.01 },//背景音乐2
            { 14,0.04 },//背景音乐3
            { 15,0.3 },//导入
            { 16,0.5 },//主乐音
            { 17,0.1 },//背景音乐1
            { 18,0.1 },//背景音乐2
            { 19,0.8},//背景音乐3
            { 20,0 },//导入
            { 21,0.2 },//主乐音
            { 22,0 },//背景音乐1
            { 23,0},//背景音乐2
            { 24,0.2 },//背景音乐3
            { 25,0 },//导入              
        };
        // 操作表 
        private static Dictionary<string, string> AI_Mode_Displays = new Dictionary<string, string>()
        {
            {"1.1","自然音效"},
            {"1.2","欢迎引导"},
            {"1.3","背景乐音"},
            {"1.4","****"},
            {"1.5.1","状态调整"},
            {"1.5.2.1","干扰思维"},
            {"1.5.2.2","平复焦虑"},
            {"1.6","睡意诱发，快速助眠"},
            {"1.7","入睡导入"},
            {"1.8","静音勿扰"},
            {"1.9","唤醒"},
            {"1.10","激活大脑"},
        };

        /// <summary>
        /// 算法4：旧版背景减噪减噪
        /// </summary>
        private void Old_BM_Down_Volume()
        {
            // BBT播放时长开始降噪
            if (_Audio_Volume[0] > 0)
            {
                // Channels 1 to 4 each drop by the same _Audio_Volume_BM step, rounded to two
                // decimals and floored at zero. A channel already at zero is skipped, so it gets
                // no further updates. Example with a step of 0.1: 0.15 becomes 0.05, then 0.05 −
                // 0.1 rounds to −0.05, which fails the test and sets 0. Slot 4 (channel 5) is not
                // touched.
                if (Math.Round(_Audio_Volume[0] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[0] = 0;
                }
                // Slot 0 maps to player channel 1, and the same offset of one holds for every slot
                // below.
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[1] > 0)
            {
                if (Math.Round(_Audio_Volume[1] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[1] = 0;
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            if (_Audio_Volume[2] > 0)
            {

                if (Math.Round(_Audio_Volume[2] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[2] = 0;
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }
            if (_Audio_Volume[3] > 0)
            {

                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_BM, 2) >= 0)
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[3] = 0;
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
        }

        /// <summary>
        /// 算法1：旧版导入时段
        /// </summary>
        private void Old_Import_Period()
        {
            // BBT调制分钟级别进行调制
            if (is_Enter_Refreshing == 1)
            {
                // 第一次
                is_Enter_Refreshing = 2;
                // On the first call only, is_Enter_Refreshing moves from 1 to 2 so that later
                // calls take the step-down branch. Random.Next excludes its upper bound, so only
                // the first half of _lst_Audio_BB can be picked: with 6 entries the index is 0, 1
                // or 2, and with one entry Count/2 is 0 and Next returns 0.
                Random rad = new Random();
                int rtnIndex = rad.Next(0, _lst_Audio_BB.Count / 2);
                // Starting the track at _Audio_Volume_Start[0] and copying that value into slot 0
                // keeps the array matching the player for the step-downs that follow.
                Audio_Play_Change(1, 0, _lst_Audio_BB[rtnIndex].audio_name, _Audio_Volume_Start[0]);
                _Audio_Volume[0] = _Audio_Volume_Start[0];
            }
            else
            {
                // 非第一次进行 声音优化替换 进行声音的  切换
                if (_BBT_OR_Point == "BBT")
                {
                    // BBT音波 快速渐变                
                    if (_Audio_Volume[0] > _Audio_Import_Volume_Keep[0])
                    {
                        // Channel 1 falls by _Audio_Volume_Reduce[0] per call but never below
                        // _Audio_Import_Volume_Keep[0]. When the next step would pass the floor,
                        // it lands exactly on it, and after that the outer test fails and no more
                        // updates are sent. Example: 0.5 with step 0.2 and floor 0.2 gives 0.3,
                        // then 0.1 < 0.2 sets 0.2.
                        if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) >= _Audio_Import_Volume_Keep[0])
                        {
                            _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                        }
                        else
                        {
                            _Audio_Volume[0] = _Audio_Import_Volume_Keep[0];
                        }
                        Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
                    }
                }
                else
                {
                    // 由   BBT  ->  按时长导入  声音切换
                    if (!_Is_Do_BBT_OR_Point)
                    {
                        // The flag makes the switch away from the BBT track happen once per change
                        // into point mode. Old_Back_Calm_Period and Old_N_Sleep_Ready_Period clear
                        // it when they switch channel 1 back to a _lst_Audio_BB track.
                        _Is_Do_BBT_OR_Point = true;
                        int rtnIndex = 0;
                        // BBT音波 快速渐变
                        if (_Audio_Volume[0] > _Audio_Import_Volume_Keep[0])
                        {
                            // This single drop uses _Audio_Volume_Fast and is clamped at the
                            // import floor. The new level reaches the player only through the
                            // Audio_Play_Change call below, not through Audio_Volume_Up_Doun.
                            if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Fast, 2) >= _Audio_Import_Volume_Keep[0])
                            {
                                _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Fast, 2);
                            }
                            else
                            {
                                _Audio_Volume[0] = _Audio_Import_Volume_Keep[0];
                            }
                        }
                        // Channel 1 switches to the first _lst_Audio_EA_EB entry. If the volume
                        // was already at or below the floor, it keeps its current value.
                        Audio_Play_Change(1, 0, _lst_Audio_EA_EB[rtnIndex].audio_name, _Audio_Volume[0]);
                    }
                }
            }
            // 具有音量优化  导入音波1 
            if (_Audio_Volume[1] > _Audio_Import_Volume_Keep[1])
            {
                // Channels 2 and 3 go through the same step-down to their import floors on every
                // call, whichever branch channel 1 took.
                if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) >= _Audio_Import_Volume_Keep[1])
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                }
                else
                {
                    _Audio_Volume[1] = _Audio_Import_Volume_Keep[1];
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            // 具有音量优化  导入音波2 
            if (_Audio_Volume[2] > _Audio_Import_Volume_Keep[2])
            {
                if (Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2) >= _Audio_Import_Volume_Keep[2])
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2);
                }
                else
                {
                    _Audio_Volume[2] = _Audio_Import_Volume_Keep[2];
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }


            // 控制点触发 快速降
            if (!isPlayPoint && _BBT_OR_Point == "BBT")
            {

                // Channel 4 descends only while the point has not played and the mode is BBT, and
                // its floor is half of _Audio_Volume_Start[3], rounded. The test looks only at the
                // result of the step, so a value already below the floor takes the else branch and
                // is raised to the half. Example: start 1.0, step 0.2, volume 0.6 gives 0.4 < 0.5,
                // so the point fires at 0.5.
                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2) >= Math.Round(_Audio_Volume_Start[3] / 2, 2))
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2);
                    Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
                }
                else
                {
                    // 音量到了 基础最低点
                    isPlayPoint = true;
                    int rtnIndex = 2;
                    rtnIndex = 0;
                    // Channel 4 is pinned exactly at the floor and switched to the first
                    // _lst_Audio_EA_EB entry at that level. isPlayPoint, now true, stops this
                    // descent on later calls, and Old_Back_Calm_Period or Old_N_Sleep_Ready_Period
                    // clears it.
                    _Audio_Volume[3] = Math.Round(_Audio_Volume_Start[3] / 2, 2);
                    Audio_Play_Change(4, 0, _lst_Audio_EA_EB[rtnIndex].audio_name, _Audio_Volume[3]);
                    // is_Enter_Import guards the first arrival only: is_Need_Stop is raised once,
                    // and later arrivals at the floor leave both flags alone.
                    if (!is_Enter_Import)
                    {
                        is_Need_Stop = true;
                        is_Enter_Import = true;
                    }
                }
            }
            // 进行声音渐变逐渐高于导入声音
            else
            {
                //  渐变到 导入辅助声音 声音大小
                if (_Audio_Volume[3] < _Audio_Import_Volume_Keep[3])
                {
                    // Once the point has fired, or outside BBT mode, channel 4 climbs by the same
                    // step toward _Audio_Import_Volume_Keep[3] and stops there.
                    if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) <= _Audio_Import_Volume_Keep[3])
                    {
                        _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                    }
                    else
                    {
                        _Audio_Volume[3] = _Audio_Import_Volume_Keep[3];
                    }
                    Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
                }
            }
        }

        /// <summary>
        /// 辅助导入时段
        /// </summary>
        private void Old_Sleep_Aid_Period()
        {
            // Channels 1 to 4 are each lowered toward their own _Audio_Aid_Volume_Keep floor by
            // their _Audio_Volume_Reduce step. A channel already at or under its floor is left
            // alone and gets no update, and channel 5 is not touched.
            if (_Audio_Volume[0] > _Audio_Aid_Volume_Keep[0])
            {
                if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) >= _Audio_Aid_Volume_Keep[0])
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                }
                else
                {
                    _Audio_Volume[0] = _Audio_Aid_Volume_Keep[0];
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            // Either value of _N_OR_M takes channels 2 and 3 through the same step-down toward
            // their aid floors.
            if (_N_OR_M == "N")
            {
                if (_Audio_Volume[1] > _Audio_Aid_Volume_Keep[1])
                {
                    if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) >= _Audio_Aid_Volume_Keep[1])
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1] = _Audio_Aid_Volume_Keep[1];
                    }
                    Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
                }
                if (_Audio_Volume[2] > _Audio_Aid_Volume_Keep[2])
                {
                    if (Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2) >= _Audio_Aid_Volume_Keep[2])
                    {
                        _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2);
                    }
                    else
                    {
                        _Audio_Volume[2] = _Audio_Aid_Volume_Keep[2];
                    }
                    Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
                }
            }
            else
            {
                if (_Audio_Volume[1] > _Audio_Aid_Volume_Keep[1])
                {
                    if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) >= _Audio_Aid_Volume_Keep[1])
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1] = _Audio_Aid_Volume_Keep[1];
                    }
                    Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
                }
                if (_Audio_Volume[2] > _Audio_Aid_Volume_Keep[2])
                {
                    if (Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2) >= _Audio_Aid_Volume_Keep[2])
                    {
                        _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2);
                    }
                    else
                    {
                        _Audio_Volume[2] = _Audio_Aid_Volume_Keep[2];
                    }
                    Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
                }
            }
            if (_Audio_Volume[3] > _Audio_Aid_Volume_Keep[3])
            {
                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2) >= _Audio_Aid_Volume_Keep[3])
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2);
                }
                else
                {
                    _Audio_Volume[3] = _Audio_Aid_Volume_Keep[3];
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
        }

        /// <summary>
        /// 算法1：旧版背景平静时段
        /// </summary>
        private void Old_Back_Calm_Period()
        {
            // BBT分钟级别进行调制               
            if (_BBT_OR_Point == "BBT")
            {
                // BBT音波 快速渐变               
                if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2))
                {
                    // In BBT mode channel 1 climbs toward a ceiling of
                    // _Audio_Import_Volume_Keep[0] − 0.1, rounded. A step that would reach or pass
                    // the ceiling lands on it, and after that the outer test fails. Example: keep
                    // 0.6 gives a ceiling of 0.5; 0.35 with step 0.1 gives 0.45, then 0.55 is not
                    // below 0.5, so 0.5.
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2))
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2);
                    }
                    Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
                }
            }
            else
            {
                // 由   导入  ->  Bbt
                if (_Is_Do_BBT_OR_Point)
                {
                    // On the way back from point mode, the flag is cleared so this switch runs
                    // once. Channel 1 then restarts on a random track from the first half of
                    // _lst_Audio_BB at _Audio_Volume_Start[0], with slot 0 updated to match.
                    _Is_Do_BBT_OR_Point = false;
                    Random rad = new Random();
                    int rtnIndex = rad.Next(0, _lst_Audio_BB.Count / 2);
                    Audio_Play_Change(1, 0, _lst_Audio_BB[rtnIndex].audio_name, _Audio_Volume_Start[0]);
                    _Audio_Volume[0] = _Audio_Volume_Start[0];
                }
            }

            // 具有音量优化  导入音波1 
            if (_Audio_Volume[1] < Math.Round(_Audio_Import_Volume_Keep[1] - 0.1, 2))
            {
                // Channels 2 and 3 rise toward their own keep value minus 0.1, by the same capped
                // step.
                if (Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2) < Math.Round(_Audio_Import_Volume_Keep[1] - 0.1, 2))
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2);
                }
                else
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Import_Volume_Keep[1] - 0.1, 2);
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            // 具有音量优化  导入音波2 
            if (_Audio_Volume[2] < Math.Round(_Audio_Import_Volume_Keep[2] - 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2) < Math.Round(_Audio_Import_Volume_Keep[2] - 0.1, 2))
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2);
                }
                else
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Import_Volume_Keep[2] - 0.1, 2);
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }

            // 辅助导入 点 声音提升
            if (isPlayPoint)
            {
                // A point that just fired in the import period is used up here: clearing
                // isPlayPoint makes this branch run once per firing. The Convert_Br value is
                // clamped to 12..18 here, compared with 10..18 in the branch below.
                isPlayPoint = false;
                double douBr = 0;

                douBr = Convert_Br();
                if (douBr >= 18)
                {
                    douBr = 18;
                }
                else if (douBr <= 12)
                {
                    douBr = 12;
                }

                //从  4-12 下标      相差值
                int int_Index = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= douBr);
                // 换点声音 换导入声音 
                if (_Bed_Br_Hz_Index != int_Index && int_Index >= 0)
                {
                    // FindLastIndex returns the last entry whose audio_hz is at most the clamped
                    // value, or −1 when there is none, which the test excludes. With a list in
                    // rising audio_hz order such as 10, 12, 14, 16 and a value of 15, the index is
                    // 2. Nothing changes when the index equals _Bed_Br_Hz_Index, so a swap happens
                    // only when the value crosses into another entry.
                    _Bed_Br_Hz_Index = int_Index;
                    // The new channel 4 track starts at _Audio_Import_Volume_Keep[3] − 0.3,
                    // rounded. Slot 3 of _Audio_Volume is not set here and keeps its previous
                    // value.
                    Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2));
                    switch (_Programme_Type)
                    {
                        // 深度睡眠促进
                        case 2:
                            // For programme type 2 the same index also picks the channel 2 and 3
                            // tracks from _lst_Audio_N2 and _lst_Audio_M2, so both lists need at
                            // least as many entries as _lst_Audio_EC_ED. Their current volumes are
                            // kept.
                            Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[1]);
                            Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[2]);
                            break;
                        default:
                            break;
                    }
                }

            }
            // 辅助导入 点 声音降低
            else
            {
                // Without a new point, the value is clamped to 10..18, and the same lookup can
                // still swap tracks when it moves into another entry.
                double douBr = 0;
                douBr = Convert_Br();
                if (douBr >= 18)
                {
                    douBr = 18;
                }
                else if (douBr <= 10)
                {
                    douBr = 10;
                }

                //从  4-12 下标      相差值
                int int_Index = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= douBr);
                // 换点声音 换导入声音 
                if (_Bed_Br_Hz_Index != int_Index && int_Index >= 0)
                {
                    _Bed_Br_Hz_Index = int_Index;
                    Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2));
                    switch (_Programme_Type)
                    {
                        // 深度睡眠促进
                        case 2:
                            Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[1]);
                            Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[2]);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // When the track stays the same, channel 4 climbs toward
                    // _Audio_Import_Volume_Keep[3] − 0.3 by its step and stops at that ceiling. A
                    // swap and a climb never happen in the same call.
                    if (_Audio_Volume[3] < Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2))
                    {
                        if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) < Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2))
                        {
                            _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                        }
                        else
                        {
                            _Audio_Volume[3] = Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2);
                        }
                        Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
                    }


                }

            }
        }
        /// <summary>
        /// 算法4：旧版深睡时段
        /// </summary>
        private void Old_Deep_Sleep_Period()
        {
            // BBT播放时长开始降噪
            int rtnInt = 0;

            // Channels 1 to 4 fade to zero one after another, all within a single call. Each step
            // goes to Audio_Volume_Up_Doun_2 with its step number wr (rtnInt stays 0), so one
            // channel's whole fade is issued before the next channel starts.
            int wr = 0;
            // The loop ends when the volume reaches exactly zero or after 100 steps, which bounds
            // it if _Audio_Volume_Reduce[0] is zero or negative. Example: 0.3 with step 0.1 sends
            // 0.2, 0.1 and then 0 as steps 0, 1 and 2, and then breaks.
            for (wr = 0; wr < 100; wr++)
            {
                if (_Audio_Volume[0] > 0)
                {
                    // The test is strict here, so a step landing exactly on zero also takes the
                    // else branch. Both paths give 0, which the break check then catches.
                    if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) > 0)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 0;
                    }
                    Audio_Volume_Up_Doun_2(1, rtnInt + wr, _Audio_Volume[0]);
                }
                // A channel that starts at zero sends nothing and leaves on the first pass.
                if (_Audio_Volume[0] == 0)
                {
                    break;
                }
            }
            wr = 0;
            for (wr = 0; wr < 100; wr++)
            {
                if (_Audio_Volume[1] > 0)
                {
                    if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) > 0)
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1] = 0;
                    }
                    Audio_Volume_Up_Doun_2(2, rtnInt + wr, _Audio_Volume[1]);
                }
                if (_Audio_Volume[1] == 0)
                {
                    break;
                }
            }
            wr = 0;
            for (wr = 0; wr < 100; wr++)
            {
                if (_Audio_Volume[2] > 0)
                {

                    if (Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2) > 0)
                    {
                        _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2);
                    }
                    else
                    {
                        _Audio_Volume[2] = 0;
                    }
                    Audio_Volume_Up_Doun_2(3, rtnInt + wr, _Audio_Volume[2]);
                }
                if (_Audio_Volume[2] == 0)
                {
                    break;
                }
            }
            wr = 0;
            for (wr = 0; wr < 100; wr++)
            {
                if (_Audio_Volume[3] > 0)
                {

                    if (Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2) > 0)
                    {
                        _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2);
                    }
                    else
                    {
                        _Audio_Volume[3] = 0;
                    }
                    Audio_Volume_Up_Doun_2(4, rtnInt + wr, _Audio_Volume[3]);
                }
                if (_Audio_Volume[3] == 0)
                {
                    break;
                }
            }

            // Channel 5 (slot 4) is cut straight to zero in one update instead of stepping down.
            if (_Audio_Volume[4] > 0)
            {
                _Audio_Volume[4] = 0;
                Audio_Volume_Up_Doun(5, 0);
            }
        }

        /// <summary>
        /// 算法4：旧版N睡眠疑似阶段   
        /// </summary>
        private void Old_N_Sleep_Suspected_Ready_Period()
        {
            // Sets fixed levels without stepping: 0.1 on channels 1 to 3 and 0.2 on channel 4,
            // whatever they were before. Each slot is written before its update, so the array and
            // the player agree.
            _Audio_Volume[0] = 0.1;
            Audio_Volume_Up_Doun(1, _Audio_Volume[0]);

            _Audio_Volume[1] = 0.1;
            Audio_Volume_Up_Doun(2, _Audio_Volume[1]);

            _Audio_Volume[2] = 0.1;
            Audio_Volume_Up_Doun(3, _Audio_Volume[2]);

            _Audio_Volume[3] = 0.2;
            Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
        }

        /// <summary>
        /// 算法4：旧版N睡眠准备阶段   
        /// </summary>
        private void Old_N_Sleep_Ready_Period()
        {
            // BBT分钟级别进行调制               
            // 辅助导入 点 声音提升
            if (isPlayPoint)
            {
                // A fired point is used up here: channel 4 gets the track chosen by the clamped
                // Convert_Br value and is set to half of _Audio_Volume_Start[3]. Unlike the other
                // branch, the index is stored without comparing it to the previous one, so
                // Audio_Play_Change runs even when the entry is unchanged.
                isPlayPoint = false;
                double douBr = 0;

                douBr = Convert_Br();
                if (douBr >= 18)
                {
                    douBr = 18;
                }
                else if (douBr <= 10)
                {
                    douBr = 10;
                }
                //从  4-12 下标      相差值
                int int_Index = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= douBr);
                _Bed_Br_Hz_Index = int_Index;
                // 点设置为一半声音
                _Audio_Volume[3] = Math.Round(_Audio_Volume_Start[3] / 2, 2);
                Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[3]);
                switch (_Programme_Type)
                {
                    // 深度睡眠促进
                    case 2:
                        // N M 设置为一半声音
                        _Audio_Volume[1] = Math.Round(_Audio_Import_Volume_Keep[1] / 2, 2);
                        // Programme type 2 also sets channels 2 and 3 to half their import keep
                        // levels and switches them to the matching _lst_Audio_N2 and _lst_Audio_M2
                        // entries. Other types leave them untouched here.
                        Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[1]);
                        _Audio_Volume[2] = Math.Round(_Audio_Import_Volume_Keep[2] / 2, 2);
                        Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[2]);
                        break;
                    default:
                        break;
                }

            }
            // 辅助导入 点 声音降低
            else
            {
                // Without a new point, the rule matches the lowering branch of
                // Old_Back_Calm_Period with two differences: channel 4 climbs toward the full
                // _Audio_Import_Volume_Keep[3] rather than 0.3 below it, and a swap keeps the
                // current slot 3 volume.
                double douBr = 0;
                douBr = Convert_Br();
                if (douBr >= 18)
                {
                    douBr = 18;
                }
                else if (douBr <= 10)
                {
                    douBr = 10;
                }

                //从  4-12 下标      相差值
                int int_Index = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= douBr);
                // 换点声音 换导入声音 
                if (_Bed_Br_Hz_Index != int_Index && int_Index >= 0)
                {
                    _Bed_Br_Hz_Index = int_Index;
                    // 点
                    Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[3]);
                    switch (_Programme_Type)
                    {
                        // 深度睡眠促进
                        case 2:
                            Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[1]);
                            Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume[2]);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // The climb stops exactly at the keep value, and a channel already at or above
                    // it gets no update.
                    if (_Audio_Volume[3] < _Audio_Import_Volume_Keep[3])
                    {
                        if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) < _Audio_Import_Volume_Keep[3])
                        {
                            _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                        }
                        else
                        {
                            _Audio_Volume[3] = _Audio_Import_Volume_Keep[3];
                        }
                        Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
                    }
                }

            }

            // BBT分钟级别进行调制
            if (_BBT_OR_Point == "BBT")
            {
                // BBT平缓过渡
                // BBT音波 快速渐变               
                if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2))
                {
                    // In BBT mode channel 1 is first raised to at least half of
                    // _Audio_Import_Volume_Keep[0] without an update, then stepped up toward the
                    // full keep value. The player hears the jump only through the push that
                    // follows. Example: keep 0.6, step 0.05, volume 0.1: the jump gives 0.3, then
                    // 0.35 is sent.
                    _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2);
                }
                if (_Audio_Volume[0] < _Audio_Import_Volume_Keep[0])
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < _Audio_Import_Volume_Keep[0])
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = _Audio_Import_Volume_Keep[0];
                    }
                    Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
                }
            }
            else
            {
                // 由   导入  ->  Bbt
                if (_Is_Do_BBT_OR_Point)
                {
                    // On the way back from point mode, channel 1 restarts on a random first-half
                    // _lst_Audio_BB track at half its import keep level. That is the same level
                    // the BBT branch uses as its lower bound.
                    _Is_Do_BBT_OR_Point = false;
                    Random rad = new Random();
                    int rtnIndex = rad.Next(0, _lst_Audio_BB.Count / 2);
                    Audio_Play_Change(1, 0, _lst_Audio_BB[rtnIndex].audio_name, Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2));
                    _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2);
                }
            }

            // 具有音量优化  导入音波1   
            if (_Audio_Volume[1] < Math.Round(_Audio_Import_Volume_Keep[1] / 2, 2))
            {
                // Channels 2 and 3 follow the same pattern: a jump with no update up to half their
                // import keep value, then one capped step toward the full value, which sends the
                // update.
                _Audio_Volume[1] = Math.Round(_Audio_Import_Volume_Keep[1] / 2, 2);
            }
            if (_Audio_Volume[1] < _Audio_Import_Volume_Keep[1])
            {
                if (Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2) < _Audio_Import_Volume_Keep[1])
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2);
                }
                else
                {
                    _Audio_Volume[1] = _Audio_Import_Volume_Keep[1];
                }
                Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            // 具有音量优化  导入音波2 
            if (_Audio_Volume[2] < Math.Round(_Audio_Import_Volume_Keep[2] / 2, 2))
            {
                _Audio_Volume[2] = Math.Round(_Audio_Import_Volume_Keep[2] / 2, 2);
            }
            if (_Audio_Volume[2] < _Audio_Import_Volume_Keep[2])
            {
                if (Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2) < _Audio_Import_Volume_Keep[2])
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2);
                }
                else
                {
                    _Audio_Volume[2] = _Audio_Import_Volume_Keep[2];
                }
                Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }
        }

        /// <summary>
        /// 算法1：旧版N背景平静时段   
        /// </summary>
        private void Old_N_Back_Calm_Period()
        {
            // BBT分钟级别进行调制               
            // BBT音波 快速渐变               
            if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2))
            {
                // Channel 1 climbs toward a ceiling 0.1 above _Audio_Import_Volume_Keep[0],
                // rounded, and stays there. Only one of channels 2 and 3 moves per call: channel 3
                // (slot 2) when _N_OR_M is "N", otherwise channel 2 (slot 1), each toward its own
                // keep value plus 0.1. Channel 4 is not touched.
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2))
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                }
                else
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2);
                }
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }

            // 具有音量优化  导入音波2 
            if (_N_OR_M == "N")
            {
                // Example: keep 0.4 gives a ceiling of 0.5; 0.45 with step 0.1 yields 0.55, which
                // is not below 0.5, so the slot is set to 0.5 and later calls send nothing.
                if (_Audio_Volume[2] < Math.Round(_Audio_Import_Volume_Keep[2] + 0.1, 2))
                {
                    if (Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2) < Math.Round(_Audio_Import_Volume_Keep[2] + 0.1, 2))
                    {
                        _Audio_Volume[2] = Math.Round(_Audio_Volume[2] + _Audio_Volume_Reduce[2], 2);
                    }
                    else
                    {
                        _Audio_Volume[2] = Math.Round(_Audio_Import_Volume_Keep[2] + 0.1, 2);
                    }
                    Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
                }
            }
            else
            {
                if (_Audio_Volume[1] < Math.Round(_Audio_Import_Volume_Keep[1] + 0.1, 2))
                {
                    if (Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2) < Math.Round(_Audio_Import_Volume_Keep[1] + 0.1, 2))
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Volume[1] + _Audio_Volume_Reduce[1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Import_Volume_Keep[1] + 0.1, 2);
                    }
                    Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
                }
            }

        }
    }
}
