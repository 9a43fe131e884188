/*
 * Turns a growing list of sleep-stage values and body-movement counts into a stage label, then
 * schedules audio playback and volume changes to match it. Bed_Feedback_Real_CalculationData is
 * the entry point: it sets _Now_Stages from the newest readings and the flags isFirstSleep,
 * isDeepSleep, is_Suspected_Ready and is_Enter_Refreshing, then calls one period method chosen by
 * that label. First_BBT builds the opening schedule and records its end point in int_HXYD, where
 * First_Calm_Period begins. BBT_Change is shared by the calm and import periods: it re-picks the
 * rhythm clip from a rolling heart-rate-variability average. Several branches test _Device_Type
 * and read either the hand or the bed body-movement list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        /// <summary>
        /// Runs one evaluation pass. The first half picks a label from the stage and movement
        /// lists; when several checks match, the last one to run wins. The second half passes that
        /// label to the matching period method. Flags changed here carry over to the next pass, so
        /// the result depends on earlier calls as well as on the current data.
        /// </summary>
        private void Bed_Feedback_Real_CalculationData()
        {

            // Runs before the try block, so _return is emptied on every pass, including passes
            // that an exception ends early.
            _return.Clear();

            // Every GetRange below needs enough entries, such as six for the movement windows.
            // With a shorter list an exception lands in the catch, and the pass ends with whatever
            // label and flags were already set.
            try
            {
                //睡眠状态
                if (isFirstSleep)
                {
                    // Each stage entry counts as ten units against _AudioTrack_5_Finish_Times. For
                    // example, 30 entries give 300, which passes once the finish mark is 300 or
                    // less. Before that point the else branch keeps the first calm label.
                    if (_Sleep_Stages.Count * 10 >= _AudioTrack_5_Finish_Times && !is_Need_Stop)
                    {
                        //入睡过程出现3期,之前没有2期和1期
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] >= 4 && _Sleep_Stages.Count(x => x <= 2) == 0)
                        {
                            _Now_Stages = "第一次平静期";

                            //如果第一次平静期结束了，那就越刷越精神
                            if (_Sleep_Stages.Count >= 60)
                            {
                                if (is_Enter_Refreshing == 0)
                                {
                                    is_Enter_Refreshing = 1;
                                    _Now_Stages = "第一次平静期，转到提神";
                                }
                            }

                            switch (_Device_Type)
                            {
                                case 0: //AI360
                                case 1: //DCF
                                    //“提神”进行了15分钟后体动小于5个且呼吸不变，回到助眠模式
                                    if (is_Enter_Refreshing == 1 && _Sleep_Stages.Count >= 90)
                                    {
                                        // All six of the newest hand movement counts must be 1 or
                                        // 6. A single value from 2 to 5 keeps the refreshing
                                        // state.
                                        if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Count(x => x == 1 || x == 6) == 6)
                                        {
                                            is_Enter_Refreshing = 2;
                                            _Now_Stages = "第一次平静期，回到助眠";
                                        }
                                    }
                                    break;

                                case 2: //SPX
                                    //“提神”进行了15分钟后体动小于5个且呼吸不变，回到助眠模式
                                    if (is_Enter_Refreshing == 1 && _Sleep_Stages.Count >= 90)
                                    {
                                        // For the bed sensor the test is the sum of the last six
                                        // counts instead. For example, 0,1,0,0,1,0 sums to 2 and
                                        // passes.
                                        if (_lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() <= 2)
                                        {
                                            is_Enter_Refreshing = 2;
                                            _Now_Stages = "第一次平静期，回到助眠";
                                        }
                                    }
                                    break;
                            }
                        }

                        //有入睡经历再回到第一次平静期
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] >= 4 && _Sleep_Stages.Count(x => x <= 2) > 0)
                        {
                            _Now_Stages = "返回平静期";
                        }
                        //第一次入睡准备期进入
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] <= 3)
                        {
                            _Now_Stages = "导入期";
                        }
                        //第一次传统助眠期进入
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] <= 1)
                        {
                            _Now_Stages = "助眠期";
                        }
                    }
                    else if (_Sleep_Stages.Count * 10 >= _AudioTrack_5_Finish_Times && is_Need_Stop)
                    {
                        _AudioTrack_5_Finish_Times = _Sleep_Stages.Count * 10;
                        _Now_Stages = "执行第二次集中注意力提醒";
                    }
                    else
                    {
                        _Now_Stages = "第一次平静期";
                    }

                    //近2分钟全是O期,或者近二分钟1期N期大于2分钟
                    if (_Sleep_Stages.Count >= 240)
                    {
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 240, 240).Count(x => x <= 2) == 240 ||
                           _Sleep_Stages.GetRange(_Sleep_Stages.Count - 240, 240).Count(x => x <= 1) >= 120)
                        {
                            _Now_Stages = "深睡期";
                        }
                    }

                }
                //睡眠状态
                else
                {
                    // After the first sleep, while not in deep sleep, the same newest-value ladder
                    // is used. The sleep-aid threshold here is 2 or less, not the 1 or less used
                    // during the first sleep.
                    if (!isDeepSleep)
                    {
                        //睡眠后还处于入睡期的待干扰状态  
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] >= 4)
                        {
                            _Now_Stages = "返回平静期";
                        }
                        //睡眠后还处于入睡期的N期开始
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] <= 3)
                        {
                            _Now_Stages = "导入期";
                        }
                        //睡眠后还处于入睡期的N期开始
                        if (_Sleep_Stages[_Sleep_Stages.Count - 1] <= 2)
                        {
                            _Now_Stages = "助眠期";
                        }

                        //一旦进入深睡期并且，最后一次沉睡脑波处于N期状态，结束当前问诊
                        if (_Sleep_Stages.Count >= 180)
                        {
                            if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 180, 180).Count(x => x <= 2) >= 120 &&
                                _Sleep_Stages.GetRange(_Sleep_Stages.Count - 180, 180).Count(x => x >= 4) == 0)
                            {
                                _Now_Stages = "深睡期";
                            }
                        }
                    }
                    else
                    {
                        //体动修改
                        if (is_Suspected_Ready)
                        {
                            switch (_Device_Type)
                            {
                                case 0: //AI360
                                case 1: //DCF
                                    // Up and down are mutually exclusive here, because all six
                                    // values cannot lie in 2..5 and also be 1 or 6.
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Count(x => x >= 2 && x <= 5) == 6)
                                    {
                                        _Now_Stages = "体动多增音量";
                                    }
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Count(x => x == 1 || x == 6) == 6)
                                    {
                                        _Now_Stages = "体动少减音量";
                                    }
                                    break;

                                case 2: //SPX
                                    // The bed-sensor tests can both match. For 3,3,0,0,0,0 the sum
                                    // of 6 sets the up label, then the newest value 0 passes the
                                    // down test below and replaces it.
                                    if (_lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() >= 6 ||
                                        _lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] >= 2)
                                    {
                                        _Now_Stages = "体动多增音量";
                                    }
                                    if (_lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() <= 2 ||
                                         _lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] <= 0)
                                    {
                                        _Now_Stages = "体动少减音量";
                                    }
                                    break;
                            }
                        }

                        //最近一分钟连续3期,疑似入睡
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Count(x => x >= 4) >= 2)
                        {
                            if (!is_Suspected_Ready)
                            {
                                is_Suspected_Ready = true;
                                _Now_Stages = "第N次疑似入眠准备期";
                            }
                            else
                            {
                                // Blanking here also erases a volume label set just above, so a
                                // repeated trigger suppresses volume changes for this pass.
                                _Now_Stages = "";
                            }
                        }

                        switch (_Device_Type)
                        {
                            case 0: //AI360
                            case 1: //DCF
                                break;

                            case 2: //SPX
                                // The bed sensor has a second trigger: more than 30 movement
                                // entries and a newest count of 5 or more. It toggles the same way
                                // as the stage-based trigger.
                                if (_lst_Bed_Bm_Num.Count > 30)
                                {
                                    //体动体动小于两个
                                    if (_lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] >= 5)
                                    {
                                        if (!is_Suspected_Ready)
                                        {
                                            is_Suspected_Ready = true;
                                            _Now_Stages = "第N次疑似入眠准备期";
                                        }
                                        else
                                        {
                                            _Now_Stages = "";
                                        }
                                    }
                                }
                                break;
                        }

                        //最近一分钟连续2期,关闭音频
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Count(x => x < 2) == 6)
                        {
                            if (is_Suspected_Ready)
                            {
                                is_Suspected_Ready = false;
                                _Now_Stages = "关闭音频";
                            }
                            else
                            {
                                _Now_Stages = "";
                            }
                        }

                        //最近一分钟如果出现5期以上，准备睡眠结束
                        //正常情况下，睡眠结束了，之前就不应该是5期
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Count(x => x >= 4) >= 31 &&
                            _Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Count(x => x >= 4) <=60)
                        {
                            isDeepSleep = false;
                            is_Suspected_Ready = false;
                            _Now_Stages = "第N次入眠准备期";
                        }
                    }
                }

                #region 入睡触发
                // The dispatch uses exact string equality on the labels set above, so a label
                // changed in one place must be changed in the other.
                if (isFirstSleep)
                {
                    // During the first sleep nothing is scheduled while _Sleep_Number is 0,
                    // although the label and flags above are still updated.
                    if (_Sleep_Number != 0)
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
                            // Clearing isFirstSleep before Deep_Sleep_Period moves every later
                            // pass into the second branch, with isDeepSleep already set.
                            isFirstSleep = false;
                            isDeepSleep = true;
                            Deep_Sleep_Period();
                        }
                    }
                }
                else
                {
                    //疑似入睡准备期
                    if (_Now_Stages == "第N次疑似入眠准备期")
                    {
                        N_Sleep_Suspected_Ready_Period();
                    }
                    //入睡准备期
                    else if (_Now_Stages == "第N次入眠准备期")
                    {
                        N_Sleep_Ready_Period();
                    }
                    //返回平静期
                    else if (_Now_Stages == "第N次入眠平静期")
                    {
                        //因为传感器因素又回到了入睡过程，则回到平静期恢复音量初始值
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
                    //导入期
                    else if (_Now_Stages == "导入期")
                    {
                        Import_Period();
                    }
                    //助眠期
                    else if (_Now_Stages == "助眠期")
                    {
                        Sleep_Aid_Period();
                    }
                    //返回平静期
                    else if (_Now_Stages == "返回平静期")
                    {
                        Back_Calm_Period();
                    }
                    //深睡期
                    else if (_Now_Stages == "深睡期" && !isDeepSleep)
                    {
                        isDeepSleep = true;
                        Deep_Sleep_Period();
                    }
                    else if (_Now_Stages == "关闭音频")
                    {
                        // Close-audio reuses the deep-sleep routine without changing isDeepSleep.
                        Deep_Sleep_Period();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {

            }
        }

        //首次睡眠准备期执行发音
        private void First_BBT()
        {
            // Builds the opening schedule. An optional intro clip on channel 5 comes first, then a
            // rhythm clip on channel 1. Channel 3 and then channel 2 fade in steps: down to their
            // keep level, and after a pause down to zero. Times_Playlist is a running offset that
            // each scheduled event advances.
            int Serial_Playback = 0;
            int Times_Playlist = 2;
            Random random = new Random();

            //只心率变异性进入
            int randomHZ = 0;
            string strBbtType = "";

            int Lfn_Level = 2;
            double dbLfn = 0;

            // Uses the average of the whole hand list, which must not be empty. For example, an
            // average of 70 gives level 2, 85 gives 3 and 50 gives 1. The level is stored in
            // g_Lfn_Level, which BBT_Change later compares against.
            dbLfn = _lst_Hand_Lfn.Average();
            if (dbLfn >= 80)
            {
                Lfn_Level = 3;
            }
            else if (dbLfn >= 65 && dbLfn < 80)
            {
                Lfn_Level = 2;
            }
            else
            {
                Lfn_Level = 1;
            }
            g_Lfn_Level = Lfn_Level;

            // Tries group A or B at random until the catalogue yields BB clips for this level. The
            // loop only exits when at least one such clip exists.
            do
            {
                randomHZ = random.Next(0, 2);
                if (randomHZ == 0)
                {
                    strBbtType = "B";
                }
                else
                {
                    strBbtType = "A";
                }
                _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == strBbtType && t.audio_hz == g_Lfn_Level).ToList().OrderBy(x => x.serial_number).ToList();
            } while (_lst_Audio_BB_Now.Count == 0);

            //无音画-休眠万用眠1.1（0<t≤15秒）
            if (!is_301_VA)
            {
                // Skipped when is_301_VA is set. In that case the rhythm clip starts at offset 2.
                List<Sleep_Audio> up_HXYDlst = new List<Sleep_Audio>();

                up_HXYDlst = _lst_HXYD.Where(t => t.audio_group == strBbtType).ToList().OrderBy(x => x.serial_number).ToList();
                Serial_Playback = random.Next(0, up_HXYDlst.Count);
                Audio_Play_Change(5, Times_Playlist, up_HXYDlst[Serial_Playback].audio_name, _Audio_Volume_Start[4]);
                // Adding the chosen clip's duration places the rhythm clip right after it. The end
                // offset is also stored in int_HXYD, which First_Calm_Period uses as its starting
                // point.
                Times_Playlist += up_HXYDlst[Serial_Playback].duration;
            }

            //记录休眠万用眠终点
            int_HXYD = Times_Playlist;
            
            //播放宁静脑波节律调谐音频集I
            Serial_Playback = random.Next(0, _lst_Audio_BB_Now.Count);
            // Starts at the configured start volume for index 0, not at the current _Audio_Volume
            // value.
            Audio_Play_Change(1, Times_Playlist, _lst_Audio_BB_Now[Serial_Playback].audio_name, _Audio_Volume_Start[0]);

            // Tags the display mode at the rhythm clip's start time and resets the working-time
            // counter.
            g_lstTime_Mode_Displays.Add(Times_Playlist, AI_Mode_Displays["1.5.1"].ToString());
            g_Working_Time = 0;

            // The first fade begins 20 to 30 units after the rhythm clip starts.
            Times_Playlist += random.Next(20, 31);

            //不衰减部分
            for (int sd = 0; sd < 100; sd++)
            {
                // Volume index 2 is sent to channel 3, one unit apart per step. For example, 0.8
                // with a step of 0.1 and a keep level of 0.5 schedules 0.7, 0.6 and 0.5 and then
                // stops changing. Rounding to two places stops repeated subtraction from drifting
                // past the keep level.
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

                    Times_Playlist += 1;
                    Audio_Volume_Up_Doun_2(3, Times_Playlist, _Audio_Volume[2]);
                }
            }

            //衰减部分 认知房间
            Times_Playlist += random.Next(60, 91);
            // After a 60 to 90 unit pause the same channel falls to zero. The last step is clamped
            // to 0, and the loop breaks then; 100 iterations bound the loop either way.
            for (int sd = 0; sd < 100; sd++)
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
                    Times_Playlist += 1;
                    Audio_Volume_Up_Doun_2(3, Times_Playlist, _Audio_Volume[2]);
                }

                if (_Audio_Volume[2] == 0)
                {
                    break;
                }
            }

            //不衰减部分
            for (int sd = 0; sd < 100; sd++)
            {
                // The same hold-then-fade is then applied to index 1 on channel 2, continuing from
                // the offset where channel 3 ended.
                if (_Audio_Volume[1] > _Audio_Import_Volume_Keep[1])
                {
                    if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) >= _Audio_Import_Volume_Keep[1])
                    {
                        _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                    }
                    else
                    {
                        _Audio_Volume[1] = _Audio_Import_Volume_Keep[1];
                    }
                    Times_Playlist += 1;
                    Audio_Volume_Up_Doun_2(2, Times_Playlist, _Audio_Volume[1]);
                }
            }
            //衰减部分 自然场景
            Times_Playlist += random.Next(60, 91);
            for (int sd = 0; sd < 100; sd++)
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
                    Times_Playlist += 1;
                    Audio_Volume_Up_Doun_2(2, Times_Playlist, _Audio_Volume[1]);
                }

                // Ends the method once channel 2 reaches zero; nothing follows the loop.
                if (_Audio_Volume[1] == 0)
                {
                    return;
                }
            }
        }

        //首次平静期
        private void First_Calm_Period()
        {
            // Schedules two companion clips on channel 4 starting at int_HXYD, sets the rolling
            // window to 6, and then lets BBT_Change re-pick the rhythm clip. It relies on
            // First_BBT having set int_HXYD.
            int Serial_Playback = 0;
            int XMYS_time = 0;

            Random random = new Random();

            //步骤2:【首次睡眠准备期】伴侣家居声→宁静脑波节律调谐音频集I
            int Times_Playlist = int_HXYD;

            int serial = 0;

            _Windows_Lfn_Change = 6;

            //伴侣家居声
            switch (_Device_Type)
            {
                case 0: //AI360
                case 1: //DCF
                    // Fires only on the pass where exactly 12 activity levels are present, so a
                    // longer or shorter list schedules no companion clips.
                    if (_lst_Brain_Activity_Level.Count == 12)
                    {
                        if (_lst_Brain_Activity_Level.Count(x => x >= 3) > 0)
                        {
                            Serial_Playback = random.Next(0, _lst_Audio_E_E_1.Count);
                            Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_1[Serial_Playback].audio_name, _Audio_Volume_Start[3]);
                            // The second clip follows the first by a random 60 to 120 units
                            // inclusive.
                            XMYS_time = random.Next(1 * 60, (2 * 60) + 1);

                            Times_Playlist += XMYS_time;
                            Serial_Playback = random.Next(0, _lst_Audio_E_E_2.Count);
                            Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_2[Serial_Playback].audio_name, _Audio_Volume_Start[3]);
                        }
                        else
                        {
                            Serial_Playback = random.Next(0, _lst_Audio_E_E_1.Count);
                            Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_1[Serial_Playback].audio_name, _Audio_Volume_Start[3]);
                            XMYS_time = random.Next(1 * 60, (2 * 60) + 1);

                            Times_Playlist += XMYS_time;
                            Serial_Playback = random.Next(0, _lst_Audio_E_E_2.Count);
                            Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_2[Serial_Playback].audio_name, _Audio_Volume_Start[3]);
                        }

                        // Sets the end of the sleep-aid phase another 60 to 120 units later and
                        // restarts its elapsed counter.
                        ZhuMian_Time_Play_All = Times_Playlist + random.Next(1 * 60, (2 * 60) + 1);
                        ZhuMian_Time_Play = 0;
                    }
                    break;

                case 2: //SPX
                    // The bed sensor keys the same schedule on exactly 18 stage entries instead of
                    // the activity list.
                    if (_Sleep_Stages.Count == 18)
                    {
                        Serial_Playback = random.Next(0, _lst_Audio_E_E_1.Count);
                        Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_1[Serial_Playback].audio_name, _Audio_Volume_Start[3]);
                        XMYS_time = random.Next(1 * 60, (2 * 60) + 1);

                        Times_Playlist += XMYS_time;
                        Serial_Playback = random.Next(0, _lst_Audio_E_E_2.Count);
                        Audio_Play_Change(4, Times_Playlist, _lst_Audio_E_E_2[Serial_Playback].audio_name, _Audio_Volume_Start[3]);

                        ZhuMian_Time_Play_All = Times_Playlist + random.Next(1 * 60, (2 * 60) + 1);
                        ZhuMian_Time_Play = 0;
                    }
                    break;
            }

            // Runs on every call, whether or not companion clips were scheduled on this pass.
            BBT_Change(_Windows_Lfn_Change);
        }

        //以6分钟为单位进行绑法乱
        private void BBT_Change(int v_Windows_Lfn)
        {
            // Re-chooses the rhythm clip on channel 1 from the newest v_Windows_Lfn hand values.
            // It also drives ZhuMian_Change once the HRV counter allows it. The rhythm part is
            // skipped unless the list length falls on a window boundary.
            int Serial_Playback = 0;

            Random random = new Random();

            // The re-picked clip is scheduled at offset 1 from the current time.
            int Times_Playlist = 1;

            int randomHZ = 0;
            string strBbtType = "";

            int windows_Lfn_Next = 42;
            int windows_Lfn_Next_ZM = 30;

            // With a window of 6 this fires at 12, 18, 24 and so on entries but not at 6, where
            // First_BBT already chose the clip. With a window of 12 it fires at 24, 36 and so on.
            if (_lst_Hand_Lfn.Count() % v_Windows_Lfn == 0 && _lst_Hand_Lfn.Count() != v_Windows_Lfn)
            {
                #region 提取心率变异性
                int Lfn_Level = 2;
                double dbLfn = 0;

                // Only the newest window is averaged here, unlike First_BBT, which averages the
                // whole list.
                dbLfn = _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - v_Windows_Lfn, v_Windows_Lfn).Average();
                if (dbLfn >= 80)
                {
                    Lfn_Level = 3;
                }
                else if (dbLfn >= 65 && dbLfn < 80)
                {
                    Lfn_Level = 2;
                }
                else
                {
                    Lfn_Level = 1;
                }

                bool is_Change = false;
                is_Change = true;

                // A jump between levels 1 and 3 is clamped to 2. For example, moving from 1 with
                // an average of 85 gives 2, not 3, so the level changes by at most one step per
                // window.
                if (Lfn_Level - g_Lfn_Level == 2 || Lfn_Level - g_Lfn_Level == -2)
                {
                    Lfn_Level = 2;
                }
                g_Lfn_Level = Lfn_Level;
                #endregion

                if (is_Change)
                {
                    do
                    {
                        randomHZ = random.Next(0, 2);
                        if (randomHZ == 0)
                        {
                            strBbtType = "B";
                        }
                        else
                        {
                            strBbtType = "A";
                        }

                        // A window wider than 30 forces group B at level 1 on every attempt,
                        // replacing both the random group and the computed level.
                        if (v_Windows_Lfn > windows_Lfn_Next_ZM)
                        {
                            strBbtType = "B";
                            g_Lfn_Level = 1;
                        }
                        _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == strBbtType && t.audio_hz == g_Lfn_Level).ToList().OrderBy(x => x.serial_number).ToList();
                    } while (_lst_Audio_BB_Now.Count == 0);

                    // While refreshing is in state 1 or 2, the level is still updated but no new
                    // clip is scheduled. The refreshing methods pick their own clips instead.
                    if (is_Enter_Refreshing != 1 && is_Enter_Refreshing != 2)
                    {
                        if (_Sleep_Stages.Count > windows_Lfn_Next)
                        {
                            if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - windows_Lfn_Next, windows_Lfn_Next).Count(x => x >= 0 && x <= 3) >= windows_Lfn_Next)
                            {
                                Serial_Playback = random.Next(0, _lst_Audio_BB_Now.Count);
                                Audio_Play_Change(1, Times_Playlist, _lst_Audio_BB_Now[Serial_Playback].audio_name, _Audio_Volume[0]);
                            }
                            else
                            {
                                Serial_Playback = random.Next(0, _lst_Audio_BB_Now.Count);
                                Audio_Play_Change(1, Times_Playlist, _lst_Audio_BB_Now[Serial_Playback].audio_name, _Audio_Volume[0]);
                            }
                        }
                        else
                        {
                            Serial_Playback = random.Next(0, _lst_Audio_BB_Now.Count);
                            Audio_Play_Change(1, Times_Playlist, _lst_Audio_BB_Now[Serial_Playback].audio_name, _Audio_Volume[0]);
                        }
                    }
                }
            }

            // The counter skips the first two calls. From the third call onward, ZhuMian_Change
            // runs on every call, independent of the window-boundary test above.
            if (is_hrv_bbt)
            {
                if (first_hrv_bbt_num < 2)
                {
                    first_hrv_bbt_num++;
                }
                else
                {
                    ZhuMian_Change(v_Windows_Lfn);
                    first_hrv_bbt_num++;
                }
            }
        }
        //"提神"进行了15分钟后,体动少于5个且呼吸不变，回到睡眠模式
        private void First_Calm_Period_Refreshing()
        {
            // Runs only when is_Enter_Refreshing is 1. It plays a refreshing clip at offset 3,
            // then schedules a group A, level 3 rhythm clip later on the same channel.
            Random random = new Random();

            switch (is_Enter_Refreshing)
            {
                case 1:
                    //返回提神留声音频点40秒，30秒
                    int Serial_Playback = random.Next(0, _lst_Audio_BB_TS.Count);
                    Audio_Play_Change(1, 3, _lst_Audio_BB_TS[Serial_Playback].audio_name, _Audio_Volume_Start[0]);

                    // This list must not be empty; random.Next(0, 0) returns 0 and indexing an
                    // empty list would throw.
                    _lst_Audio_BB_Now = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == 3).ToList().OrderBy(x => x.serial_number).ToList();
                    Serial_Playback = random.Next(0, _lst_Audio_BB_Now.Count);

                    // With _Windows_Lfn at 6, the clip starts at a random offset from 60 to 120
                    // inclusive. This uses _Windows_Lfn, not _Windows_Lfn_Change.
                    int Times_Playlist = random.Next(_Windows_Lfn * 10, _Windows_Lfn * 10 * 2 + 1);
                    Audio_Play_Change(1, Times_Playlist, _lst_Audio_BB_Now[Serial_Playback].audio_name, _Audio_Volume_Start[0]);
                    break;
            }
        }
        //"回到助眠"进行了15分钟后,体动少于5个且呼吸不变，刷新
        private void First_Calm_Period_Sleeping()
        {
            // Runs when refreshing has moved to state 2. It resets the window to 6 and calls
            // BBT_Change, which in that state updates the level and HRV counter without scheduling
            // a clip.
            Random random = new Random();
            _Windows_Lfn_Change = 6;

            BBT_Change(_Windows_Lfn_Change);
        }

        //导入期
        private void Import_Period()
        {
            // Lowers each of the four volumes by one step per call toward its keep level, without
            // going below it, then switches the rhythm update to a 12-entry window. Repeated
            // import passes therefore walk the volumes down one step at a time.
            Random random = new Random();

            #region 音频分开
            //伴侣家居声→宁静脑波节律调谐音频集
            if (_Audio_Volume[0] > _Audio_Import_Volume_Keep[0])
            {
                // For example, 0.62 with a step of 0.05 and a keep level of 0.6 gives 0.57, which
                // is below the keep level, so it is clamped to 0.6. Rounding to two places keeps
                // the comparison free of floating drift.
                if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) >= _Audio_Import_Volume_Keep[0])
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                }
                else
                {
                    _Audio_Volume[0] = _Audio_Import_Volume_Keep[0];
                }
                // Volume index i is sent to channel i + 1, so indices 0 to 3 drive channels 1 to
                // 4.
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }

            //睡眠万花筒
            if (_Audio_Volume[1] > _Audio_Import_Volume_Keep[1])
            {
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

            //伴侣家居声→睡眠场景音频集经典梦境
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

            //止鼾仪
            if (_Audio_Volume[3] > _Audio_Import_Volume_Keep[3])
            {
                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2) >= _Audio_Import_Volume_Keep[3])
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2);
                }
                else
                {
                    _Audio_Volume[3] = _Audio_Import_Volume_Keep[3];
                }
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
            #endregion

            // Tags the import display mode at offset 0 and resets the working-time counter.
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.6"].ToString());
            g_Working_Time = 0;

            _Windows_Lfn_Change = 12;

            // With a window of 12, BBT_Change re-picks the clip only at 24, 36 and so on hand
            // entries.
            BBT_Change(_Windows_Lfn_Change);
        }
    }
}
