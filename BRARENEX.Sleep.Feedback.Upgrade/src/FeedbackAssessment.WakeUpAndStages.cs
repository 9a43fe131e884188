/*
 * Builds timed wake-up audio schedules on channel 1, stores each incoming sleep reading in
 * parallel history lists, and on every pass classifies the sleeper's stage from those lists and
 * runs the matching handler. The three wake-up planners share _Audio_Volume, the step size
 * _Audio_Volume_Reduce[0] and the time-keyed g_lstTime_Mode_Displays, so they all assume an empty
 * display key at the times they write. The stage calculation reads only the ends of the lists that
 * AddData appends to, so a reading has to be added before it is classified; with an empty
 * _Sleep_Stages the first Last() throws and the pass ends silently. Flags such as isFirstSleep,
 * isDeepSleep, is_Suspected_Ready, is_Enter_Refreshing and _is_BLE_Disconnect carry the state from
 * one pass to the next.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        #region 获取自动唤醒音频播放计划
        /// <summary>
        /// Builds the timed automatic wake-up schedule on channel 1. When vIsBell is set it first
        /// fades sound A from 0 to 1; when vTimes is above 0 it plays sound B at 0.5, raises it to
        /// 1, holds 180 seconds and lowers it back to 0.5. Returns the time at which the bell part
        /// ends, or 0 when vIsBell is false.
        /// </summary>
        private int GetAutoWakeUpPlan(bool vIsBell, int vTimes)
        {
            // Stays 0 unless the bell part runs, and is the only value returned, so the end time
            // of the sound B part is never reported.
            int vAutoWakeUpSleepTime = 0;
            // One counter is reused by every loop below; its starting value of 1 is overwritten
            // before use.
            int i = 1;
            // A new Random is made per call, and each sound is chosen uniformly by index from its
            // list.
            Random rd = new Random();
            int vRandomAudioIndex;
            // All five channels are silenced first so the plan starts from a known state.
            for (i = 0; i < 5; i++)
            {
                _Audio_Volume[i] = 0;
                // The array is indexed 0..4 while the audio calls take channel numbers 1..5, hence
                // i + 1.
                Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
            }

            // vDuration is the running schedule time. Sound A starts at 2, and every later step is
            // placed relative to the previous one.
            int vDuration = 2;
            _Audio_Volume[0] = 0;
            if (vIsBell)
            {
                #region 唤醒音仅为钟声渐强
                // Random.Next(0, n) throws when the list is empty, so _lst_Audio_HX_A must hold at
                // least one entry.
                vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_A.Count());
                // Sound A starts on channel 1 at volume 0, so it begins silent and the loop below
                // raises it step by step.
                Audio_Play_Change(1, vDuration, _lst_Audio_HX_A[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
                // The display for time 0 is added only if that key is not already present, since
                // Add on an existing key would throw.
                if (g_lstTime_Mode_Displays.Where(x => x.Key == 0).Count() == 0)
                {
                    // This entry is keyed at time 0 even though sound A is scheduled to start at
                    // time 2.
                    g_lstTime_Mode_Displays.Add(
                            0,
                            AI_Mode_Displays["1.9"].ToString()
                        );
                }

                // The loop is capped at 100 steps. A step of 0.01 needs exactly all 100. A step
                // below 0.005 rounds away to nothing, and a step of 0 or less never reaches 1, so
                // in those cases the cap ends the loop after 100 scheduled steps at an unchanged
                // or falling volume.
                for (i = 0; i < 100; i++)
                {
                    // After the volume reaches 1 this guard is false, but the break below has
                    // already ended the loop by then.
                    if (_Audio_Volume[0] < 1)
                    {
                        // Sums are rounded to two places so repeated float additions can still hit
                        // 1 exactly; an overshoot is clamped to 1.
                        if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                        {
                            _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                        }
                        else
                        {
                            _Audio_Volume[0] = 1;
                        }
                        // Each fade step is scheduled one time unit after the previous, so with a
                        // step of 0.1 the rise from 0 to 1 takes ten units, starting at 3.
                        vDuration += 1;
                        // The timed variant receives the schedule time, while the silencing calls
                        // above are given no time.
                        Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                    }
                    // Exact equality is reliable here because the volume is either rounded to two
                    // places or set to the literal 1.
                    if (_Audio_Volume[0] == 1)
                    {
                        break;
                    }
                }
                // A gap of two units follows the rise before any next sound starts.
                vDuration += 2;
                // Worked example: with a step of 0.3 the volume goes 0.3, 0.6, 0.9, and then 1.2
                // is clamped to 1. That is four steps at times 3 to 6, and adding the gap of 2
                // gives 8 as the return value. With a step of 0.1 it is 14.
                vAutoWakeUpSleepTime = vDuration;
                #endregion
            }
            // This part does not depend on vIsBell. When vIsBell is false and vTimes is positive,
            // sound B starts at time 2 and the method still returns 0. Only the sign of vTimes
            // matters.
            if (vTimes > 0)
            {
                #region 唤醒音仅为钟声渐强-后行渐弱
                // Sound B starts at half volume, so only its remaining half is faded in.
                _Audio_Volume[0] = 0.5;

                // _lst_Audio_HX_B must also be non-empty, or Random.Next throws.
                vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_B.Count());
                // Sound B starts at the current vDuration, which is two units after A's last step,
                // or 2 when there was no bell.
                Audio_Play_Change(1, vDuration, _lst_Audio_HX_B[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
                // Guarded like the time-0 entry, so a second plan that lands on the same time
                // keeps the first display.
                if (g_lstTime_Mode_Displays.Where(x => x.Key == vDuration).Count() == 0)
                {
                    g_lstTime_Mode_Displays.Add(
                            vDuration,
                            AI_Mode_Displays["1.10"].ToString()
                        );
                }
                // Resets the working timer as the second sound begins.
                g_Working_Time = 0;

                // Rising from 0.5 with a step of 0.1 takes five steps, each one unit after the
                // previous.
                for (i = 0; i < 100; i++)
                {
                    if (_Audio_Volume[0] < 1)
                    {
                        if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                        {
                            _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                        }
                        else
                        {
                            _Audio_Volume[0] = 1;
                        }
                        vDuration += 1;
                        Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                    }
                    if (_Audio_Volume[0] == 1)
                    {
                        break;
                    }
                }
                // The peak volume is held for 180 units before the fall begins.
                vDuration += 180;
                // With a step of 0.1 the fall goes 0.9, 0.8, 0.7, 0.6, 0.5 over five units, and
                // the equality check then ends the loop.
                for (i = 0; i < 100; i++)
                {
                    // The fall stops at 0.5, not at 0; a step that would go to 0 or below jumps
                    // straight to 0.5.
                    if (_Audio_Volume[0] > 0.5)
                    {
                        if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) > 0)
                        {
                            _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                        }
                        else
                        {
                            _Audio_Volume[0] = 0.5;
                        }
                        vDuration += 1;
                        Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                    }
                    if (_Audio_Volume[0] == 0.5)
                    {
                        break;
                    }
                }
                #endregion
            }
            // The time returned covers only the bell rise plus its gap, even when sound B was
            // scheduled after it.
            return vAutoWakeUpSleepTime;
        }
        #endregion

        #region 获取自定义唤醒音频播放计划
        /// <summary>
        /// Same two-part plan as the automatic one, always with both the A rise and the B rise,
        /// hold and fall, starting at time 2.
        /// </summary>
        private void GetAutoWakeUpPlan_1()
        {
            // Shares the shape of the automatic plan but returns nothing, so the caller never
            // learns when the schedule ends.
            int i = 1;
            Random rd = new Random();
            int vRandomAudioIndex;
            // Silences all five channels at once, before any timed step is scheduled.
            for (i = 0; i < 5; i++)
            {
                _Audio_Volume[i] = 0;
                Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
            }

            int vDuration = 2;
            _Audio_Volume[0] = 0;
            // _lst_Audio_HX_A must hold at least one entry, or Random.Next throws before anything
            // is scheduled.
            vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_A.Count());
            Audio_Play_Change(1, vDuration, _lst_Audio_HX_A[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
            // Add is unconditional here, so calling this while the time-0 display already exists
            // throws.
            g_lstTime_Mode_Displays.Add(
                    0,
                    AI_Mode_Displays["1.9"].ToString()
                );
            // Same capped rise from 0 to 1 as in the automatic plan, one unit per step.
            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }
            // Sound B begins two units after A's last rise step.
            vDuration += 2;

            // Sound B starts at half volume, so only its upper half is faded in.
            _Audio_Volume[0] = 0.5;

            vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_B.Count());
            Audio_Play_Change(1, vDuration, _lst_Audio_HX_B[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
            // Also unconditional. With a step of 0.1 this key is 14 (start 2, ten steps to 12,
            // plus 2), and an existing entry at that time makes Add throw after the A part is
            // already scheduled.
            g_lstTime_Mode_Displays.Add(
                    vDuration,
                    AI_Mode_Displays["1.10"].ToString()
                );
            // The working timer is reset when sound B begins, as in the automatic plan.
            g_Working_Time = 0;

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }
            // Peak volume is held for 180 units before the fall to 0.5 begins.
            vDuration += 180;
            // Each fall step is one unit after the previous. A step that would reach 0 or below
            // jumps straight to 0.5.
            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] > 0.5)
                {
                    if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) > 0)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 0.5;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 0.5)
                {
                    break;
                }
            }

        }
        #endregion

        #region 获取正确唤醒音频播放计划
        /// <summary>
        /// Same two-part plan shifted so it starts at vDuration plus 2, with the initial silencing
        /// also scheduled at vDuration.
        /// </summary>
        private void GetAutoWakeUpPlan_2(int vDuration)
        {
            // Unlike the other two planners, this one places every step relative to the given
            // start time.
            int i = 1;
            Random rd = new Random();
            int vRandomAudioIndex;
            for (i = 0; i < 5; i++)
            {
                _Audio_Volume[i] = 0;
                // The silencing of all five channels is itself scheduled at the given time rather
                // than applied immediately.
                Audio_Volume_Up_Doun_2(i + 1, vDuration, _Audio_Volume[i]);
            }

            // Worked example: with vDuration 100 and a step of 0.1, A starts at 102 and rises at
            // 103 to 112, B starts at 114, rises at 115 to 119, holds until 299 and falls at 300
            // to 304.
            vDuration = 2 + vDuration;
            _Audio_Volume[0] = 0;
            // _lst_Audio_HX_A must be non-empty here as well.
            vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_A.Count());
            Audio_Play_Change(1, vDuration, _lst_Audio_HX_A[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
            // The display is still keyed at time 0, not at the shifted start, and Add throws if
            // that key exists.
            g_lstTime_Mode_Displays.Add(
                    0,
                    AI_Mode_Displays["1.9"].ToString()
                );
            // Same capped rise from 0 to 1, now counted from the shifted start.
            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }
            // Same gap of two units before sound B.
            vDuration += 2;

            // Sound B again starts at half volume.
            _Audio_Volume[0] = 0.5;

            vRandomAudioIndex = rd.Next(0, _lst_Audio_HX_B.Count());
            Audio_Play_Change(1, vDuration, _lst_Audio_HX_B[vRandomAudioIndex].audio_name, _Audio_Volume[0]);
            // Unlike the A entry, this one is keyed at the shifted time, and Add throws if that
            // time already has a display.
            g_lstTime_Mode_Displays.Add(
                    vDuration,
                    AI_Mode_Displays["1.10"].ToString()
                );
            // The working timer is reset when sound B begins.
            g_Working_Time = 0;

            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] < 1)
                {
                    if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) <= 1)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 1;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 1)
                {
                    break;
                }
            }
            // Same 180-unit hold at full volume, counted from the shifted times.
            vDuration += 180;
            // The fall back to 0.5 follows the same rule as in the other plans.
            for (i = 0; i < 100; i++)
            {
                if (_Audio_Volume[0] > 0.5)
                {
                    if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) > 0)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 0.5;
                    }
                    vDuration += 1;
                    Audio_Volume_Up_Doun_2(1, vDuration, _Audio_Volume[0]);
                }
                if (_Audio_Volume[0] == 0.5)
                {
                    break;
                }
            }

        }
        #endregion

        #region 添加睡眠分期数据点
        /// <summary>
        /// Appends one reading to the history lists for the current device type. The lists must
        /// stay the same length per reading, because later code takes matching windows from their
        /// ends. Null input is ignored and any exception is swallowed.
        /// </summary>
        private void AddData(SleepDate_Stages vData)
        {
            // Appends happen one at a time, so if Hand_Info or Bed_Info is null the stage may
            // already be appended when the exception is swallowed, and that reading's remaining
            // lists do not grow.
            try
            {
                if (vData != null)
                {
                    // The latest reading is kept for every device type, including T1 and unknown
                    // types that append nothing to the lists.
                    _sleepDate_Stages = vData;
                    // D3 and D3S append the stage plus five wristband values. P1 appends the
                    // stage, six mattress values and one derived rest value into _lst_Hand_Lfn, so
                    // that list serves both device kinds.
                    switch (_Device_Type)
                    {
                        case (int)Device_Type.D3:
                        case (int)Device_Type.D3S:
                            #region 听悠D3,听悠D3S
                            //睡眠分期
                            _Sleep_Stages.Add(vData.Sleep_Stages);
                            //HND Hr_Ave 手环硬件端心率平均值  
                            _lst_Hand_Hr_Ave.Add(vData.Hand_Info.Hr_Ave);
                            //HND Bm_Num 手环硬件端体动数
                            _lst_Hand_Bm_Num.Add(vData.Hand_Info.Bm_Num);
                            //HND Lfn 手环硬件端静息度
                            _lst_Hand_Lfn.Add(vData.Hand_Info.Lfn);
                            //HND Drowsiness_Level 手环硬件端困倦度
                            _lst_Drowsiness_Level.Add(vData.Hand_Info.Drowsiness_Level);
                            //脑活动稳定度
                            _lst_Brain_Activity_Level.Add(vData.Hand_Info.Brain_Activity_Level);
                            #endregion
                            break;
                        // The P1 branch fills both the trend lists and the per-reading mattress
                        // lists from the same Bed_Info.
                        case (int)Device_Type.P1:
                            #region 听悠P1
                            //睡眠分期
                            _Sleep_Stages.Add(vData.Sleep_Stages);
                            //BED Hr_Trend 床垫硬件端心率平均值
                            _lst_Bed_Hr_Trend.Add(vData.Bed_Info.Bed_Hr_Trend);                        
                            //BED Br_Trend 床垫硬件端呼吸平均值
                            _lst_Bed_Br_Trend.Add(vData.Bed_Info.Bed_Br_Trend);                         
                            //BED Bm_Trend 床垫硬件端体动数
                            _lst_Bed_Bm_Trend.Add(vData.Bed_Info.Bed_Bm_Trend);                           
                            // Bed_Br_Ave,床垫呼吸数平均值
                            _lst_Bed_Br_Ave.Add(vData.Bed_Info.Bed_Br_Ave);
                            //Bed_Bm_Num,床垫体动数
                            _lst_Bed_Bm_Num.Add(vData.Bed_Info.Bed_Bm_Num);
                            //Bed_Shake_Num,床垫离床次数
                            _lst_Bed_Shake_Num.Add(vData.Bed_Info.Bed_Shake_Num);
                            //静息度计算 
                            if (vData.Bed_Info.Bed_Br_Ave > 0)
                            {
                                // For the mattress, the rest value is derived from breathing,
                                // movement and shakes; for example breathing 14, movement 1 and
                                // shakes 0 give (14-10)*7+30+5 = 63. With no breathing reading the
                                // value is set to 100.
                                _lst_Hand_Lfn.Add((vData.Bed_Info.Bed_Br_Ave - 10) * 7 + 30 + (vData.Bed_Info.Bed_Bm_Num) * 5 + vData.Bed_Info.Bed_Shake_Num * 10);
                            }
                            else
                            {
                                // A breathing average of 0 or below gives a fixed rest value of
                                // 100 instead of the formula.
                                _lst_Hand_Lfn.Add(100);
                            }
                            #endregion
                            break;
                        // T1 appends nothing, not even the stage, so _Sleep_Stages does not grow
                        // and the calculation sees the same last reading again.
                        case (int)Device_Type.T1:
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
        #endregion

        #region 计算反馈
        /// <summary>
        /// Decides the current stage from the history, applies the link-loss volume steps, then
        /// runs the handler for that stage. _Now_Stages keeps its old value when no rule matches,
        /// so the previous stage's handler runs again. Any exception, such as a window longer than
        /// the list, is swallowed and that pass does nothing more.
        /// </summary>
        private void Feedback_Real_CalculationData()
        {
            // Anything left in _return from the previous pass is discarded before this one starts.
            _return.Clear();
            try
            {
                #region 第一次入睡过程-新版本
                // isFirstSleep stays true until the first deep sleep is dispatched below, and
                // after that every pass uses the later-sleep rules.
                if (isFirstSleep)
                {
                    #region 如果时间小于音频播放的累计错误次数，则状态保持为平静期
                    //第一首歌结束前，都在平静期
                    if (_Sleep_Stages.Count*10 >= _AudioTrack_5_Finish_Times)
                    {
                        //首次计算 HRV,BBT
                        if (!is_hrv_bbt)
                        {
                            // The flag is set before the call, so First_BBT runs once. If it
                            // throws, it is not retried on later passes.
                            is_hrv_bbt = true;
                            First_BBT();
                        }
                        #region 执行提神、回到助眠
                        // A stage of 4 or more with no reading of 0..2 so far means the sleeper
                        // has not yet come near sleep.
                        if (_Sleep_Stages.Last() >= 4 && _Sleep_Stages.Where(x => x >= 0 && x <= 2).Count() == 0)
                        {
                            // Set as the default for this case and then refined by the device
                            // rules below.
                            _Now_Stages = "第一次平静期";
                            switch (_Device_Type)
                            {
                                case (int)Device_Type.D3:
                                case (int)Device_Type.D3S:
                                    //经过5分钟，且没有进入提神
                                    if (_Sleep_Stages.Count() >= 60 && is_Enter_Refreshing == 0 && _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() > (-8)
                                        && _lst_Drowsiness_Level.Last() < 2
                                        && _Sleep_Stages.Last() != -1)
                                    {
                                        // is_Enter_Refreshing moves 0 to 1 at 60 readings and 1 to
                                        // 2 at 78. Both ifs can fire in one pass at 78 or more
                                        // readings. The rest averages need 2 × _Windows_1
                                        // readings, or GetRange throws. For example, averages of
                                        // 50 now and 55 before give -5, which is above -8 and
                                        // qualifies.
                                        is_Enter_Refreshing = 1;
                                        _Now_Stages = "第一次平静期，转到提神";
                                    }
                                    //又经过6分钟
                                    if (_Sleep_Stages.Count() >= 78 && is_Enter_Refreshing == 1 && _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() > (-8)
                                        && _lst_Drowsiness_Level.Last() < 2
                                        && _Sleep_Stages.Last() != -1)
                                    {
                                        is_Enter_Refreshing = 2;
                                        _Now_Stages = "第一次平静期，转到提神";
                                    }
                                    break;
                                case (int)Device_Type.P1:
                                    //经过5分钟，且没有进入提神
                                    if (_Sleep_Stages.Count() >= 60 && is_Enter_Refreshing == 0)
                                    {
                                        // For P1 the move into the refreshing stage depends only
                                        // on the reading count.
                                        is_Enter_Refreshing = 1;
                                        _Now_Stages = "第一次平静期，转到提神";
                                    }
                                    //又经过6分钟
                                    if (_Sleep_Stages.Count() >= 78 && is_Enter_Refreshing == 1)
                                    {
                                        is_Enter_Refreshing = 2;
                                        _Now_Stages = "第一次平静期，转到提神";
                                    }
                                    break;
                                default:
                                    break;
                            }
                            //情绪变差或者静息度增大、困倦程度>0
                            switch (_Device_Type)
                            {
                                case (int)Device_Type.D3:
                                case (int)Device_Type.D3S:
                                    if (
                                        (is_Enter_Refreshing == 1 || is_Enter_Refreshing == 2)
                                        && _Sleep_Stages.Count >= 90
                                        && 
                                            (
                                            _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1, _Windows_1).Average() - _lst_Hand_Lfn.GetRange(_lst_Hand_Lfn.Count - _Windows_1 * 2, _Windows_1).Average() < (-8)
                                            || _lst_Drowsiness_Level.Last() > 0
                                            )
                                    )
                                    {
                                        // After 90 readings, a rest-average drop of more than 8 or
                                        // any drowsiness above 0 sends D3 back to sleep aid. The
                                        // value 3 stops both refreshing rules from matching again.
                                        is_Enter_Refreshing = 3;
                                        _Now_Stages = "第一次平静期，回到助眠";
                                    }
                                    break;
                                case (int)Device_Type.P1:
                                    if (
                                        (is_Enter_Refreshing == 1 || is_Enter_Refreshing == 2)
                                        && _Sleep_Stages.Count >= 90
                                        && 
                                        (
                                           _lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() <= 2                                        
                                        )

                                    )
                                    {
                                        // Example: the last six movement counts 0, 1, 0, 0, 1, 0
                                        // sum to 2, which is low enough to return to sleep aid.
                                        // Fewer than six entries make GetRange throw.
                                        is_Enter_Refreshing = 3;
                                        _Now_Stages = "第一次平静期，回到助眠";
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        #endregion
                        #region 返回平静期
                        // The later checks override earlier ones, so a low last stage wins over
                        // the return-to-calm result.
                        if (_Sleep_Stages.Last() >= 4
                            && _Sleep_Stages.Where(x => x >= 0 && x <= 2).Count() > 0)
                        {
                            // A last stage of 4 or more after any reading of 0..2 counts as
                            // falling back. The import-period flag is cleared so that period can
                            // start afresh.
                            _Now_Stages = "返回平静期";
                            is_Import_Period_Start = false;
                        }
                        #endregion
                        #region 导入期
                        // Because this check runs after the calm and refreshing rules, a last
                        // stage of 0..3 replaces any result they set.
                        if (_Sleep_Stages.Last() <= 3 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "导入期";
                        }
                        #endregion
                        #region 助眠期
                        // Checked last, so a last stage of 0 or 1 ends as sleep aid, while 2 or 3
                        // stays in the import period.
                        if (_Sleep_Stages.Last() <= 1 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "助眠期";
                        }
                        #endregion
                    }
                    else
                    {
                        // Until the reading count times 10 reaches _AudioTrack_5_Finish_Times, the
                        // stage is held at calm. For example, a threshold of 600 holds it for the
                        // first 59 readings.
                        _Now_Stages = "第一次平静期";
                    }
                    #endregion

                    #region 深睡期时间计算
                    // 240 readings of 0..2, or at least half of them 0..1, mark deep sleep; fewer
                    // than 240 readings never qualify.
                    if (_Sleep_Stages.Count >= 240)
                    {
                        // This overrides every result above. For example, a window whose 120
                        // readings are at 0 or 1 and whose other 120 are at 4 still counts as deep
                        // sleep.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 240, 240).Where(x => x >= 0 && x <= 2).Count() == 240
                        || _Sleep_Stages.GetRange(_Sleep_Stages.Count - 240, 240).Where(x => x >= 0 && x <= 1).Count() >= 120)
                        {
                            _Now_Stages = "深睡期";
                        }
                    }
                    #endregion
                }
                #endregion
                else
                #region 第N次入睡过程-新版本
                {
                    #region 返回平静期判定
                    // Outside deep sleep the last reading alone picks the stage, and a last
                    // reading below 0 matches none, so the previous stage is kept.
                    if (!isDeepSleep)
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
                        // Here a last stage of 2 already means sleep aid, whereas the first-sleep
                        // rule needs 0 or 1.
                        if (_Sleep_Stages.Last() <= 2 && _Sleep_Stages.Last() >= 0)
                        {
                            _Now_Stages = "助眠期";
                        }
                        //计算是否处于深睡眠
                        if (_Sleep_Stages.Count >= 180)
                        {
                            // After the first sleep, deep sleep needs 120 of the last 180 readings
                            // at 0..2 and none at 4 or above.
                            if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 180, 180).Where(x => x >= 0 && x <= 2).Count() >= 120
                                && _Sleep_Stages.GetRange(_Sleep_Stages.Count - 180, 180).Where(x => x >= 4).Count() == 0)
                            {
                                // This only sets the stage; isDeepSleep becomes true when the
                                // dispatcher below runs Deep_Sleep_Period.
                                _Now_Stages = "深睡期";
                            }
                        }
                    }
                    #endregion

                    #region 深睡期状态下
                    else
                    {
                        // In deep sleep, movement adjusts the volume only after a suspected
                        // wake-up has begun.
                        if (is_Suspected_Ready)
                        {
                            switch (_Device_Type)
                            {
                                case (int)Device_Type.D3:
                                case (int)Device_Type.D3S:
                                    // All six of the last wristband movement counts must lie in
                                    // 2..5 to raise the volume, or all six must be 1 or 6 to lower
                                    // it. A mix, or any 0, matches neither and keeps the previous
                                    // stage.
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Where(x => x == 2 || x == 3 || x == 4 || x == 5).Count() == 6)
                                    {
                                        _Now_Stages = "体动多增音量";
                                    }
                                    //减低体动发出的微动声
                                    if (_lst_Hand_Bm_Num.GetRange(_lst_Hand_Bm_Num.Count - 6, 6).Where(x => x == 1 || x == 6).Count() == 6)
                                    {
                                        _Now_Stages = "体动少减音量";
                                    }
                                    break;
                                case (int)Device_Type.P1:
                                    //声源声音增大回复效果  返回上升微动
                                    if (
                                            _lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() >= 6 
                                            ||
                                            _lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] >= 2
                                        )
                                    {
                                        // Either six or more movements over the last six readings,
                                        // or at least 2 in the last one, asks for more volume.
                                        _Now_Stages = "体动多增音量";
                                    }
                                    //减低体动发出的微动声
                                    if (
                                            _lst_Bed_Bm_Num.GetRange(_lst_Bed_Bm_Num.Count - 6, 6).Sum() <= 2 
                                            ||
                                            _lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] <= 0
                                        )
                                    {
                                        // Checked after the raise rule, so it wins when both
                                        // match. For example, counts 0, 0, 0, 0, 0, 2 sum to 2
                                        // with a last value of 2, and the result is a lower
                                        // volume.
                                        _Now_Stages = "体动少减音量";
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Needs at least six readings, and the 60-reading check below needs sixty,
                        // or the pass throws.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Where(x => x >= 4).Count() >= 2)
                        {
                            //进入疑似入眠
                            if (!is_Suspected_Ready)
                            {
                                // The first trigger enters the suspected wake-up state and runs
                                // its handler once.
                                is_Suspected_Ready = true;
                                _Now_Stages = "第N次疑似入眠准备期";
                            }
                            else
                            {
                                // A repeat trigger while already suspected clears the stage so no
                                // handler runs.
                                _Now_Stages = "";
                            }
                        }
                        // P1 has a second trigger for the suspected state based on mattress
                        // movement; D3 and D3S rely only on the stage window above.
                        switch (_Device_Type)
                        {
                            case (int)Device_Type.D3:
                            case (int)Device_Type.D3S:                          
                                break;
                            case (int)Device_Type.P1:
                                // This mattress rule applies only once there are more than 30
                                // movement readings.
                                if (_lst_Bed_Bm_Num.Count > 30)
                                {
                                    //最后一个体动大于等于5，由床垫的体动值确定
                                    if (_lst_Bed_Bm_Num[_lst_Bed_Bm_Num.Count - 1] >= 5)
                                    {
                                        //进入疑似入眠
                                        if (!is_Suspected_Ready)
                                        {
                                            is_Suspected_Ready = true;
                                            _Now_Stages = "第N次疑似入眠准备期";
                                        }
                                        else
                                        {
                                            // As with the stage trigger, a repeat while already
                                            // suspected clears the stage so no handler runs.
                                            _Now_Stages = "";
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        //退出疑似入眠准备期
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 6, 6).Where(x => x >= 0 && x < 2).Count() == 6)
                        {
                            // Six readings of 0 or 1 end a suspected wake-up and turn the audio
                            // off. Without one in progress, the stage is cleared instead.
                            if (is_Suspected_Ready)
                            {
                                // Clearing the flag stops the movement volume rules from applying
                                // until the next suspected wake-up.
                                is_Suspected_Ready = false;
                                _Now_Stages = "关闭音频";
                            }
                            else
                            {
                                _Now_Stages = "";
                            }

                        }
                        //退出睡眠准备期，软件进行重新计数，回到入眠准备期
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Where(x => x >= 4).Count() >= 31
                               && _Sleep_Stages.GetRange(_Sleep_Stages.Count - 60, 60).Where(x => x >= 4).Count() <= 60)
                        {
                            // When 31 or more of the last 60 readings are 4 or above, deep sleep
                            // is left. This runs last and so overrides the results above. From the
                            // next pass on, the later-sleep rules outside deep sleep apply.
                            isDeepSleep = false;
                            is_Suspected_Ready = false;
                            _Now_Stages = "第N次入眠准备期";
                        }
                    }
                    #endregion
                }
                #endregion

                #region 蓝牙断开处理
                int i = 0;
                // Windows of 18 readings. With 36 readings, for example, the check covers readings
                // 19 to 36, and nothing happens at 37 to 53.
                int vDuration = 18;
                //不足三分钟断开返回原始音量，5分钟则后期逐步降低音量
                if (_Sleep_Stages.Count >= vDuration)
                {
                    // The check runs only when the count is a multiple of 18, so a disconnect is
                    // acted on once per 18-reading window, not on every reading.
                    if (_Sleep_Stages.Count % vDuration == 0)
                    {
                        // A reading of -1 marks a lost device link; the whole last window must be
                        // -1 for it to count as disconnected.
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - vDuration, vDuration).Where(x => x == -1).Count() == vDuration)
                        {
                            //防止多次执行
                            if (!_is_BLE_Disconnect)
                            {
                                // The flag keeps the snapshot from being retaken on later windows
                                // of the same disconnect, so the fade steps stay fixed.
                                _is_BLE_Disconnect = true;
                                // The snapshot holds exactly five volumes, matching the five
                                // channels restored below.
                                _Audio_Volume_Disconnect.Clear();
                                for (i = 0; i < 5; i++)
                                {
                                    _Audio_Volume_Disconnect.Add(_Audio_Volume[i]);
                                }
                            }
                            for (i = 0; i < 5; i++)
                            {
                                if (_Audio_Volume[i] > 0)
                                {
                                    // Each disconnected window lowers a channel by a tenth of its
                                    // snapshot. A snapshot of 0.8 gives 0.72, 0.64 and so on,
                                    // reaching 0 after ten windows, that is 180 readings. Channels
                                    // already at 0 are left alone.
                                    _Audio_Volume[i] = Math.Round(_Audio_Volume[i] - _Audio_Volume_Disconnect[i] * 0.1, 2);
                                    if (_Audio_Volume[i] < 0)
                                    {
                                        _Audio_Volume[i] = 0;
                                    }
                                    Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
                                }
                            }
                        }
                        else
                        {
                            // Any window with a real reading ends the disconnect and restores the
                            // snapshot; clearing the snapshot keeps a second restore from
                            // happening.
                            _is_BLE_Disconnect = false;
                            // An empty snapshot means no disconnect was in progress, so no volume
                            // is restored.
                            if (_Audio_Volume_Disconnect.Count > 0)
                            {
                                for (i = 0; i < 5; i++)
                                {
                                    // The snapshot replaces whatever _Audio_Volume holds at this
                                    // point, including changes made while the link was down.
                                    _Audio_Volume[i] = _Audio_Volume_Disconnect[i];
                                    Audio_Volume_Up_Doun(i + 1, _Audio_Volume[i]);
                                }
                                _Audio_Volume_Disconnect.Clear();
                            }
                        }
                    }
                }
                #endregion
                #region 过程控制
                // Dispatch runs after the volume handling and matches _Now_Stages exactly. An
                // empty or unmatched string runs nothing, and a retained stage runs its handler
                // again.
                if (isFirstSleep)
                {
                    if (_Now_Stages == "第一次平静期")
                    {
                        // The calm handler runs on every pass while the stage stays at first calm,
                        // including all passes before the threshold count.
                        First_Calm_Period();
                    }
                    else if (_Now_Stages == "执行第二次集中注意力提醒")
                    {
                    }
                    else if (_Now_Stages == "第一次平静期，转到提神")
                    {
                        // Both refreshing steps, 1 and 2, set this same stage, so the handler runs
                        // whenever either rule matches on a pass.
                        First_Calm_Period_Refreshing();
                    }
                    else if (_Now_Stages == "第一次平静期，回到助眠")
                    {
                        First_Calm_Period_Sleeping();
                    }
                    else if (_Now_Stages == "体动多增音量")
                    {
                        // These movement stages are only produced by the deep-sleep branch of the
                        // later-sleep rules.
                        BM_Up_Volume();
                    }
                    else if (_Now_Stages == "体动少减音量")
                    {
                        BM_Down_Volume();
                    }
                    else if (_Now_Stages == "导入期")
                    {
                        // The import handler runs on every pass where the last stage stays in 0..3
                        // but above the sleep-aid range.
                        Import_Period();
                    }
                    else if (_Now_Stages == "助眠期")
                    {
                        Sleep_Aid_Period();
                    }
                    else if (_Now_Stages == "返回平静期")
                    {
                        // Reached when a stage of 4 or more follows any earlier reading of 0..2 in
                        // the first sleep.
                        Back_Calm_Period();
                    }
                    else if (_Now_Stages == "深睡期")
                    {
                        // Leaving the first-sleep path happens only here, once deep sleep is
                        // reached.
                        isFirstSleep = false;
                        // Setting isDeepSleep sends the next pass into the deep-sleep branch of
                        // the later-sleep rules.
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
                        // Runs only on the pass that first enters the suspected state, because a
                        // repeat trigger clears the stage.
                        N_Sleep_Suspected_Ready_Period();
                    }
                    else if (_Now_Stages == "第N次入眠准备期")
                    {
                        // Set when too many high readings leave deep sleep, after both flags have
                        // been cleared.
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
                        // In later sleeps this is chosen by a last stage of 4 or more alone,
                        // without the earlier-reading test used in the first sleep.
                        Back_Calm_Period();
                    }
                    else if (_Now_Stages == "深睡期" && !isDeepSleep)
                    {
                        // The isDeepSleep test keeps a retained deep-sleep stage from rerunning
                        // Deep_Sleep_Period on every later pass.
                        isDeepSleep = true;
                        Deep_Sleep_Period();
                    }
                    else if (_Now_Stages == "关闭音频")
                    {
                        // Ending a suspected wake-up reuses the deep-sleep handler.
                        Deep_Sleep_Period();
                    }
                    else
                    {
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
            }
        }
        #endregion
    }
}
