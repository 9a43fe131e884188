/*
 * Turns a night's sleep summary into spoken feedback clips and drives audio channel changes for
 * the sleep modes. Sleep_Evaluate stores the summary in _TodaySleepData, gets clips from
 * End_Sleep_Assessment, schedules them back to back on channel 5 and raises the stop event.
 * Start_Sleep_Assessment and End_Sleep_Assessment compare tonight's values with the median of the
 * history nights, either through Time_Difference_Calculation or with medians worked out inline.
 * Each comparison maps the gap to "H", "L" or "N", and that letter picks an audio group by name.
 * Awaken_Plan sets every channel to fade to 0 and returns _return, and Mode_Switching refills
 * _return_Mode_Switching for its event. The Old_* methods pick humming clips that match the
 * breathing rate from Convert_Br and step channel volumes toward half their start level; they
 * share _Bed_Br_Hz_Index and _Audio_Volume.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        /// <summary>
        /// 睡眠评估 入睡前期 睡后评估
        /// </summary>        
        public void Sleep_Evaluate(SleepSummaryData vTodaySleepData)
        {
            // A still-running threadSleep is aborted first; a null or finished thread is left
            // alone.
            if (threadSleep != null)
            {
                if (threadSleep.IsAlive)
                {
                    threadSleep.Abort();
                }
            }

            // _TodaySleepData must be set before End_Sleep_Assessment, which reads it along with
            // _lst_HistorySleepData; _return is cleared so the stop event below sees only what
            // this evaluation adds.
            _TodaySleepData = vTodaySleepData;
            _return.Clear();
            List<Sleep_Audio> lst_Audio = End_Sleep_Assessment();

            // j is the start offset of the next clip, in the units of duration, and each clip
            // starts one unit after the previous one ends: clips of 20 and 15 get offsets 0 and
            // 21, and j ends at 37.
            int i = 0, j = 0;
            for (i = 0; i < lst_Audio.Count; i++)
            {

                // Channel c uses start volume index c - 1 throughout, so channel 5 takes
                // _Audio_Volume_Start[4].
                this.Audio_Play_Change(5, j, lst_Audio[i].audio_name, _Audio_Volume_Start[4]);
                j = j + lst_Audio[i].duration + 1;
            };

            // The event fires only when there is a subscriber. If _return is non-empty after the
            // scheduling, 10 extra units are added to the reported length, so 37 becomes 47;
            // otherwise the bare total is passed, and j is 0 when no clips were chosen.
            if (Sleep_Feedback_Event_Stop != null)
            {
                if (_return != null && _return.Count > 0)
                {
                    Sleep_Feedback_Event_Stop(_return, j + 10);
                }
                else
                {
                    Sleep_Feedback_Event_Stop(_return, j);
                }
            }
        }

        /// <summary>
        /// 唤醒模式
        /// </summary>
        public List<AudioPlan> Awaken_Plan(bool vIsBell, int vTimes)
        {
            // _return is cleared and that same list instance is returned, so a later call to this
            // method or to Sleep_Evaluate empties what the caller holds.
            _return.Clear();
            int i = 0, j = 0, intSum = 0;

            // GetAutoWakeUpPlan runs under g_Displays_Lock; its result is the offset used below
            // only when vTimes is not positive.
            lock (g_Displays_Lock)
            {
                intSum = GetAutoWakeUpPlan(vIsBell, vTimes);
            }
            // A positive vTimes is multiplied by 60, so 10 gives an offset of 600; zero or a
            // negative value falls back to intSum.
            if (vTimes > 0)
            {
                i += vTimes * 60;
            }
            else
            {
                i += intSum;
            }

            // Channels 1 to 5 (indices 0 to 4) each get a target volume of 0 at offset i, and
            // _Audio_Volume is zeroed to match.
            for (j = 0; j < 5; j++)
            {
                _Audio_Volume[j] = 0;
                this.Audio_Volume_Up_Doun_2(j + 1, i, _Audio_Volume[j]);
            }

            return _return;
        }

        /// <summary>
        /// 1为睡前音乐，2为睡醒音乐
        /// </summary>
        private string Time_Difference_Calculation(int vSE)
        {
            // Classifies tonight's bedtime (vSE 1, using start_time) or wake time (any other vSE,
            // using end_time) against the history median: "H" when it is at least half an hour
            // later, "L" when it is at least half an hour earlier, and "N" otherwise.
            string res = "";

            int i = 0;
            List<TimeSpan> timeDifference = new List<TimeSpan>();

            // Times before noon get 24 hours added so that a night stays in one piece when sorted:
            // 23:30 stays 23:30, while 00:30 becomes 24:30 and sorts after it. Every value in the
            // list is therefore at least 12:00.
            for (i = 0; i < _lst_HistorySleepData.Count; i++)
            {
                if (vSE == 1)
                {
                    if (_lst_HistorySleepData[i].start_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("12:00:00").TotalSeconds)
                    {
                        timeDifference.Add(_lst_HistorySleepData[i].start_time.TimeOfDay + TimeSpan.Parse("24:00:00"));
                    }
                    else
                    {
                        timeDifference.Add(_lst_HistorySleepData[i].start_time.TimeOfDay);
                    }
                }
                else
                {
                    if (_lst_HistorySleepData[i].end_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("12:00:00").TotalSeconds)
                    {
                        timeDifference.Add(_lst_HistorySleepData[i].end_time.TimeOfDay + TimeSpan.Parse("24:00:00"));
                    }
                    else
                    {
                        timeDifference.Add(_lst_HistorySleepData[i].end_time.TimeOfDay);
                    }
                }
            }

            TimeSpan tsMed = new TimeSpan();

            // With an even history count, tonight's time is added so the count becomes odd and one
            // middle element exists; with an odd count the list is used as it is.
            if ((_lst_HistorySleepData.Count) % 2 == 0)      //加上本次时间
            {
                if (vSE == 1)
                {
                    if (_TodaySleepData.start_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("12:00:00").TotalSeconds)
                    {
                        timeDifference.Add(_TodaySleepData.start_time.TimeOfDay + TimeSpan.Parse("24:00:00"));
                    }
                    else
                    {
                        timeDifference.Add(_TodaySleepData.start_time.TimeOfDay);
                    }
                }
                else
                {
                    if (_TodaySleepData.end_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("12:00:00").TotalSeconds)
                    {
                        timeDifference.Add(_TodaySleepData.end_time.TimeOfDay + TimeSpan.Parse("24:00:00"));
                    }
                    else
                    {
                        timeDifference.Add(_TodaySleepData.end_time.TimeOfDay);
                    }
                }
            }

            timeDifference = timeDifference.OrderBy(x => x.TotalSeconds).ToList();
            // Index Count / 2 of the history count is the middle in both cases: 4 history nights
            // plus tonight give 5 entries and index 2, and 5 history nights give 5 entries and
            // index 2.
            tsMed = timeDifference[(_lst_HistorySleepData.Count) / 2];

            TimeSpan tsMedFromMidnight = TimeSpan.Parse("00:00:00");
            // Every entry is at least 12:00, so this branch is always taken. Subtracting 23:59:59
            // turns the median into a signed offset from about midnight, so 24:30 becomes 00:30:01
            // and 23:30 becomes minus 00:29:59.
            if (tsMed >= TimeSpan.Parse("12:00:00"))
            {
                tsMedFromMidnight = tsMed - TimeSpan.Parse("23:59:59");
            }
            else
            {
                tsMedFromMidnight = tsMed;
            }


            // Hours, minutes and seconds are summed, with the minute and second parts each rounded
            // to two decimals. The components of a negative span are all negative, so minus
            // 00:29:59 gives -0.48 plus -0.02, which is -0.50, and 00:30:01 gives 0.50.
            double doubMedHours = tsMedFromMidnight.Hours + Math.Round((Convert.ToDouble(tsMedFromMidnight.Minutes) / 60), 2) + Math.Round((Convert.ToDouble(tsMedFromMidnight.Seconds) / 3600), 2);

            TimeSpan ts = TimeSpan.Parse("00:00:00");
            // Tonight's time is mapped the same way, except that morning times are not shifted:
            // 01:00 stays 1.0, and 23:30 becomes about -0.5. Against a median of -0.50, a bedtime
            // of 01:00 gives a difference of 1.5 and the result "H".
            if (vSE == 1)
            {
                if (_TodaySleepData.start_time.TimeOfDay.TotalSeconds >= TimeSpan.Parse("12:00:00").TotalSeconds)
                {
                    ts = _TodaySleepData.start_time.TimeOfDay - TimeSpan.Parse("23:59:59");
                }
                else
                {
                    ts = _TodaySleepData.start_time.TimeOfDay;
                }
            }
            else
            {
                if (_TodaySleepData.end_time.TimeOfDay.TotalSeconds >= TimeSpan.Parse("12:00:00").TotalSeconds)
                {
                    ts = _TodaySleepData.end_time.TimeOfDay - TimeSpan.Parse("23:59:59");
                }
                else
                {
                    ts = _TodaySleepData.end_time.TimeOfDay;
                }
            }

            double doubTsHours = ts.Hours + Math.Round((Convert.ToDouble(ts.Minutes) / 60), 2) + Math.Round((Convert.ToDouble(ts.Seconds) / 3600), 2);

            double doub = doubTsHours - doubMedHours;

            if (doub >= 0.5)
            {
                res = "H";
            }
            else if (doub <= -0.5)
            {
                res = "L";
            }
            else
            {
                res = "N";
            }

            return res;
        }

        /// <summary>
        /// 入睡语音
        /// </summary>
        private List<Sleep_Audio> Start_Sleep_Assessment()
        {
            // Returns an empty list unless there is history and tonight's bedtime is before 03:00
            // or after 18:00.
            List<Sleep_Audio> lst_Audio = new List<Sleep_Audio>();

            // The history length is bucketed as 0, 1 or 2, where 2 stands for two or more nights,
            // and the bucket becomes part of the audio group name.
            int intSleep_Day_Sum = 0;
            if (_lst_HistorySleepData == null || _lst_HistorySleepData.Count == 0)
            {
                intSleep_Day_Sum = 0;
            }
            else if (_lst_HistorySleepData.Count == 1)
            {
                intSleep_Day_Sum = 1;
            }
            else if (_lst_HistorySleepData.Count > 1)
            {
                intSleep_Day_Sum = 2;
            }

            if ((_TodaySleepData.start_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("03:00:00").TotalSeconds || _TodaySleepData.start_time.TimeOfDay.TotalSeconds > TimeSpan.Parse("18:00:00").TotalSeconds) && intSleep_Day_Sum > 0)
            {
                string str_Time_Assessment = Time_Difference_Calculation(1);
                // The group name joins the bucket and the bedtime result, so two or more history
                // nights and a late bedtime select "SSA_A_2_H"; every clip of that group is
                // returned in serial_number order.
                lst_Audio = _lst_Audio_SSA.Where(t => t.audio_group == "SSA_A_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
            }

            return lst_Audio;
        }

        /// <summary>
        /// 睡后语音评估
        /// </summary>        
        private List<Sleep_Audio> End_Sleep_Assessment()
        {
            // lst_Audioa holds the candidates of one group, and lst_Audio collects one chosen clip
            // per section. Nothing is added unless tonight lasted at least one sleep hour, ended
            // strictly between 04:00 and 11:00, and history exists. In that case the wake-time,
            // sleep-hours and heart-rate sections always add a clip, and the three later sections
            // add one only on "H", giving three to six clips.
            List<Sleep_Audio> lst_Audioa = new List<Sleep_Audio>();
            List<Sleep_Audio> lst_Audio = new List<Sleep_Audio>();
            Random r = new Random();

            int bi = 0, j = 0, intSleep_Day_Sum = 0;

            if (_lst_HistorySleepData == null || _lst_HistorySleepData.Count == 0)
            {
                intSleep_Day_Sum = 0;
            }
            else if (_lst_HistorySleepData.Count == 1)
            {
                intSleep_Day_Sum = 1;
            }
            else if (_lst_HistorySleepData.Count > 1)
            {
                intSleep_Day_Sum = 2;
            }

            if (_TodaySleepData.sleep_hour >= 1)
            {
                if (_TodaySleepData.end_time.TimeOfDay.TotalSeconds > TimeSpan.Parse("04:00:00").TotalSeconds && _TodaySleepData.end_time.TimeOfDay.TotalSeconds < TimeSpan.Parse("11:00:00").TotalSeconds && intSleep_Day_Sum > 0)
                {
                    #region 睡眠起床时间与常睡眠时间相比
                    string str_Time_Assessment = Time_Difference_Calculation(2);
                    // Wake-time section: one clip is drawn at random from group
                    // "ESA_B_{bucket}_{result}"; Random.Next(0, Count) gives an index from 0 to
                    // Count - 1.
                    lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_B_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                    r = new Random();
                    bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                    lst_Audio.Add(lst_Audioa[bi]);
                    #endregion

                    #region 本次在床时长与常在床时长比
                    // The sleep-hours median uses only history nights with at least one hour, with
                    // tonight appended when that count is even. For history nights of 7 and 8 and
                    // tonight's 6, the sorted list is 6, 7, 8, the median is 7 and the result is
                    // "L". With no qualifying night, the median is tonight itself and the result
                    // is "N".
                    List<double> lst_odbTime = new List<double>();
                    for (j = 0; j < _lst_HistorySleepData.Count; j++)
                    {
                        if (_lst_HistorySleepData[j].sleep_hour >= 1)
                        {
                            lst_odbTime.Add(_lst_HistorySleepData[j].sleep_hour);
                        }
                    }
                    if ((lst_odbTime.Count) % 2 == 0)      //加上本次时间
                    {
                        lst_odbTime.Add(_TodaySleepData.sleep_hour);
                    }

                    lst_odbTime = lst_odbTime.OrderBy(x => x).ToList();
                    double dobActTimeMed = lst_odbTime[lst_odbTime.Count / 2];

                    double sleepHourDiff = _TodaySleepData.sleep_hour - dobActTimeMed;
                    if (sleepHourDiff >= 0.5) //在床时间
                    {
                        str_Time_Assessment = "H";
                    }
                    else if (sleepHourDiff <= -0.5)
                    {
                        str_Time_Assessment = "L";
                    }
                    else
                    {
                        str_Time_Assessment = "N";
                    }
                    lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_C_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                    r = new Random();
                    bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                    lst_Audio.Add(lst_Audioa[bi]);
                    #endregion

                    #region 今晚睡眠质量
                    // The heart-rate median keeps history nights whose heart_avg is at least 40,
                    // while tonight is taken as it is. A gap of 5 or more either way gives "H" or
                    // "L", so a median of 60 and tonight's 66 gives "H".
                    List<double> lst_Heart_Avg = new List<double>();
                    for (j = 0; j < _lst_HistorySleepData.Count; j++)
                    {
                        if (_lst_HistorySleepData[j].heart_avg >= 40)
                        {
                            lst_Heart_Avg.Add(_lst_HistorySleepData[j].heart_avg);
                        }
                    }
                    if ((lst_Heart_Avg.Count) % 2 == 0)      //加上本次时间
                    {
                        lst_Heart_Avg.Add(_TodaySleepData.heart_avg);
                    }

                    lst_Heart_Avg = lst_Heart_Avg.OrderBy(x => x).ToList();
                    double doHeart_Avg = lst_Heart_Avg[lst_Heart_Avg.Count / 2];
                    double heartAvgDiff = _TodaySleepData.heart_avg - doHeart_Avg;
                    if (heartAvgDiff >= 5)
                    {
                        str_Time_Assessment = "H";
                    }
                    else if (heartAvgDiff <= -5)
                    {
                        str_Time_Assessment = "L";
                    }
                    else
                    {
                        str_Time_Assessment = "N";
                    }
                    lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_D_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                    r = new Random();
                    bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                    lst_Audio.Add(lst_Audioa[bi]);
                    #endregion

                    #region 夜醒情况，均质素play、均出床play

                    // Movement and turning counts are divided by sleep hours and rounded to two
                    // decimals before the median. Both lists use the same filter, so they always
                    // have equal counts and gain tonight's value together.
                    List<double> lst_ActSleepMoveAvg = new List<double>();//均动程
                    List<double> lst_ActSleepTransAvg = new List<double>();//均翻身

                    for (j = 0; j < _lst_HistorySleepData.Count; j++)
                    {
                        if (_lst_HistorySleepData[j].sleep_hour >= 1)
                        {
                            lst_ActSleepMoveAvg.Add(Math.Round(_lst_HistorySleepData[j].move_avg / _lst_HistorySleepData[j].sleep_hour, 2));
                            lst_ActSleepTransAvg.Add(Math.Round(_lst_HistorySleepData[j].trans_avg / _lst_HistorySleepData[j].sleep_hour, 2));
                        }
                    }
                    if ((lst_ActSleepMoveAvg.Count) % 2 == 0 && (lst_ActSleepTransAvg.Count) % 2 == 0)      //加上本次时间
                    {
                        lst_ActSleepMoveAvg.Add(Math.Round(_TodaySleepData.move_avg / _TodaySleepData.sleep_hour, 2));
                        lst_ActSleepTransAvg.Add(Math.Round(_TodaySleepData.trans_avg / _TodaySleepData.sleep_hour, 2));
                    }

                    lst_ActSleepMoveAvg = lst_ActSleepMoveAvg.OrderBy(x => x).ToList();
                    lst_ActSleepTransAvg = lst_ActSleepTransAvg.OrderBy(x => x).ToList();
                    double doMoveAvgMed = lst_ActSleepMoveAvg[lst_ActSleepMoveAvg.Count / 2];
                    double doTransAvgMed = lst_ActSleepTransAvg[lst_ActSleepTransAvg.Count / 2];

                    // The movement gap is made relative to the median: 12 moves over 6 hours is
                    // 2.00 per hour, and against a median of 1.50 the gap of 0.50 becomes 0.33,
                    // which is "H". Only "H" adds a clip from group ESA_E.
                    double moveAvgDiff = Math.Round(_TodaySleepData.move_avg / _TodaySleepData.sleep_hour, 2) - doMoveAvgMed;
                    double transAvgDiff = Math.Round(_TodaySleepData.trans_avg / _TodaySleepData.sleep_hour, 2) - doTransAvgMed;

                    moveAvgDiff = Math.Round(moveAvgDiff / doMoveAvgMed, 2);

                    if (moveAvgDiff >= 0.30)
                    {
                        str_Time_Assessment = "H";
                    }
                    else if (moveAvgDiff <= -0.30)
                    {
                        str_Time_Assessment = "L";
                    }
                    else
                    {
                        str_Time_Assessment = "N";
                    }

                    if (str_Time_Assessment == "H")  //均质素play播报
                    {
                        lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_E_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                        r = new Random();
                        bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                        lst_Audio.Add(lst_Audioa[bi]);
                    }


                    //均出床
                    List<double> lst_Out = new List<double>();
                    // Out-of-bed counts are compared as raw values, not per hour, using nights
                    // with at least one sleep hour. Tonight being 1 or more above the median
                    // selects a clip from ESA_F, so a median of 1 and tonight's 2 qualify.
                    for (j = 0; j < _lst_HistorySleepData.Count; j++)
                    {
                        if (_lst_HistorySleepData[j].sleep_hour >= 1)
                        {
                            lst_Out.Add(_lst_HistorySleepData[j].out_of_bed_avg);
                        }
                    }
                    if ((lst_Out.Count) % 2 == 0)      //加上本次时间
                    {
                        lst_Out.Add(_TodaySleepData.out_of_bed_avg);
                    }

                    lst_Out = lst_Out.OrderBy(x => x).ToList();
                    double dooutMed = lst_Out[lst_Out.Count / 2];

                    double outOfBedDiff = _TodaySleepData.out_of_bed_avg - dooutMed;
                    if (outOfBedDiff >= 1)
                    {
                        str_Time_Assessment = "H";
                    }
                    else if (outOfBedDiff <= -1)
                    {
                        str_Time_Assessment = "L";
                    }
                    else
                    {
                        str_Time_Assessment = "N";
                    }

                    if (str_Time_Assessment == "H")  //均出床play播报
                    {
                        lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_F_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                        r = new Random();
                        bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                        lst_Audio.Add(lst_Audioa[bi]);
                    }


                    //均咳嗽
                    List<double> lst_Cough = new List<double>();
                    // Cough counts are taken per sleep hour like movement, and the gap is again
                    // relative to the median with a 0.3 threshold: 0.65 against a median of 0.50
                    // gives 0.30 and adds a clip from ESA_G.
                    for (j = 0; j < _lst_HistorySleepData.Count; j++)
                    {
                        if (_lst_HistorySleepData[j].sleep_hour >= 1)
                        {
                            lst_Cough.Add(Math.Round(_lst_HistorySleepData[j].cough_avg / _lst_HistorySleepData[j].sleep_hour, 2));
                        }
                    }
                    if ((lst_Cough.Count) % 2 == 0)      //加上本次时间
                    {
                        lst_Cough.Add(Math.Round(_TodaySleepData.cough_avg / _TodaySleepData.sleep_hour, 2));
                    }

                    lst_Cough = lst_Cough.OrderBy(x => x).ToList();
                    double dooCoughMed = lst_Cough[lst_Cough.Count / 2];

                    double coughAvgDiff = Math.Round(_TodaySleepData.cough_avg / _TodaySleepData.sleep_hour, 2) - dooCoughMed;

                    coughAvgDiff = Math.Round(coughAvgDiff / dooCoughMed, 2);

                    if (coughAvgDiff >= 0.3)
                    {
                        str_Time_Assessment = "H";
                    }
                    else if (coughAvgDiff <= -0.3)
                    {
                        str_Time_Assessment = "L";
                    }
                    else
                    {
                        str_Time_Assessment = "N";
                    }
                    if (str_Time_Assessment == "H")
                    {
                        lst_Audioa = _Sleep_Audio.Where(t => t.audio_group == "ESA_G_" + intSleep_Day_Sum.ToString() + "_" + str_Time_Assessment).OrderBy(x => x.serial_number).ToList();
                        r = new Random();
                        bi = r.Next(0, lst_Audioa.Count);       //选择一个随机语音
                        lst_Audio.Add(lst_Audioa[bi]);
                    }

                    #endregion
                }
            }

            return lst_Audio;
        }
        /// <summary>
        /// 释放对象相关计时器
        /// </summary>
        public void Dispose()
        {
            // Clearing the flag stops the display thread: its loop ends at its next tick.
            IsDo = false;
            // threadSleep is aborted only if it exists and is still alive, and _user_info is
            // dropped afterwards.
            if (threadSleep != null)
            {
                if (threadSleep.IsAlive)
                {
                    threadSleep.Abort();
                }
            }
            _user_info = null;
        }

        /// <summary>
        /// 模式切换
        /// </summary>
        public void Mode_Switching(bool vIs_Need_Head = false)
        {
            // The list is cleared and refilled from one of two prepared lists. With a head band,
            // Initialization runs first, so the copy takes _return_Head_Yes as it stands after
            // that call.
            _return_Mode_Switching.Clear();
            if (vIs_Need_Head) //有头带
            {
                Initialization();
                _return_Mode_Switching.AddRange(_return_Head_Yes);
            }
            else
            {
                _return_Mode_Switching.AddRange(_return_Head_No);
            }

            // Sleep_Feedback_Event receives this same list instance, and it fires only when there
            // is a subscriber and at least one entry.
            if (Sleep_Feedback_Event != null)
            {
                if (_return_Mode_Switching != null && _return_Mode_Switching.Count > 0)
                {
                    Sleep_Feedback_Event(_return_Mode_Switching);
                }
            }
        }

        #region 篮球+哼唱，无床垫则前半段用手环数据
        /// <summary>获得手环，床垫最新数据优先</summary>
        private double Convert_Br()
        {
            double res = 0;
            // D3 and D3S derive the rate from the newest hand-band value as value / 4 - 2, so 64
            // gives 14.00. P1 takes the newest bed breathing value, and T1 or any other type gives
            // 0. The list that is read must hold at least one entry.
            switch (_Device_Type)
            {
                case (int)Device_Type.D3:
                case (int)Device_Type.D3S:
                    res = Math.Round(_lst_Hand_Hr_Ave[_lst_Hand_Hr_Ave.Count - 1] / 4 - 2, 2);  //手环起始转换为床垫当前的入睡呼吸
                    break;
                case (int)Device_Type.P1:
                    res = _lst_Bed_Br_Ave[_lst_Bed_Br_Ave.Count - 1];
                    break;
                case (int)Device_Type.T1:
                    res = 0;
                    break;
            }

            return res;
        }

        /// <summary>
        /// 哼唱音频第一次播放及切换
        /// </summary>        
        private void Old_First_Calm_Period()
        {
            double doub = 0;
            int i = 12;

            doub = Convert_Br();

            // The rate is clamped to the range 10 to 18, so T1's 0 is treated as 10 and a rate of
            // 20.5 as 18.
            if (doub >= 18)
            {
                doub = 18;
            }
            else if (doub <= 10)
            {
                doub = 10;
            }

            // FindLastIndex returns the last clip whose audio_hz does not exceed the rate, or -1
            // if none does; for audio_hz values 10, 12, 14, 16 and a rate of 14.3 it returns 2.
            i = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= doub);
            // Clips change only when the index moves and is valid, so an unchanged rate leaves
            // playback alone and -1 keeps the old index. _Bed_Br_Hz_Index carries the last choice
            // across calls of all three Old_First_* methods.
            if (_Bed_Br_Hz_Index != i)
            {
                if (i >= 0)
                {
                    _Bed_Br_Hz_Index = i;
                    this.Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[3]);

                    #region 带床垫
                    // For programme type 2, channels 2 and 3 switch to the N2 and M2 clips at the
                    // same index, so those lists need at least as many entries as
                    // _lst_Audio_EC_ED. Other types change only channel 4.
                    switch (this._Programme_Type)
                    {
                        case 2:
                            this.Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[1]);
                            this.Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[2]);
                            break;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 没有床垫，用床垫，重新播放背景音和篮球
        /// </summary>
        private void Old_First_Calm_Period_Refreshing()
        {
            double doub = 0;

            doub = Convert_Br();
            if (doub >= 18)
            {
                doub = 18;
            }
            else if (doub <= 10)
            {
                doub = 10;
            }


            int i = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= doub);

            if (_Bed_Br_Hz_Index != i)
            {
                if (i >= 0)
                {
                    _Bed_Br_Hz_Index = i;
                    this.Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[3]);

                    #region 床垫
                    switch (this._Programme_Type)
                    {
                        case 2:// 2：有床垫 切换现场呼吸
                            this.Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[1]);
                            this.Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[2]);
                            break;
                    }
                    #endregion
                }
            }

            // Unlike the breathing match above, these restarts happen on every call. Channel 1
            // gets a random BC clip at its start volume, and that level is recorded in
            // _Audio_Volume[0] so later volume steps use it as the current level. Channel 5 gets a
            // random PSA clip.
            System.Random r = new System.Random();
            int dom;

            dom = r.Next(0, _lst_Audio_BC.Count);  //产随机数
            this.Audio_Play_Change(1, 0, _lst_Audio_BC[dom].audio_name, _Audio_Volume_Start[0]);
            _Audio_Volume[0] = _Audio_Volume_Start[0];

            r = new System.Random();
            dom = r.Next(0, _lst_Audio_PSA.Count);  //产随机数
            this.Audio_Play_Change(5, 0, _lst_Audio_PSA[dom].audio_name, _Audio_Volume_Start[4]);
        }

        /// <summary>
        /// 没有床垫，用床垫，睡着后只播放哼唱用
        /// </summary>
        private void Old_First_Calm_Period_Sleeping()
        {
            double doub = 0;

            doub = Convert_Br();
            if (doub >= 18)
            {
                doub = 18;
            }
            else if (doub <= 10)
            {
                doub = 10;
            }

            int i = _lst_Audio_EC_ED.FindLastIndex(x => x.audio_hz <= doub);
            if (_Bed_Br_Hz_Index != i)
            {
                if (i >= 0)
                {
                    _Bed_Br_Hz_Index = i;
                    this.Audio_Play_Change(4, 0, _lst_Audio_EC_ED[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[3]);

                    #region 床垫
                    switch (this._Programme_Type)
                    {
                        case 2:
                            this.Audio_Play_Change(2, 0, _lst_Audio_N2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[1]);
                            this.Audio_Play_Change(3, 0, _lst_Audio_M2[_Bed_Br_Hz_Index].audio_name, _Audio_Volume_Start[2]);
                            break;
                    }
                    #endregion
                }
            }

            System.Random r = new System.Random();
            int dom;

            // Only the first half of _lst_Audio_BB is eligible: with 7 entries Count / 2 is 3, so
            // the index is 0, 1 or 2. Channel 5 is not touched here.
            dom = r.Next(0, _lst_Audio_BB.Count / 2);  //产随机数
            this.Audio_Play_Change(1, 0, _lst_Audio_BB[dom].audio_name, _Audio_Volume_Start[0]);
            _Audio_Volume[0] = _Audio_Volume_Start[0];
        }

        /// <summary>
        /// 篮球音量
        /// </summary>
        private void Old_BM_Up_Volume()
        {
            // Each of channels 1 to 4 that is below half its start volume is raised by
            // _Audio_Volume_BM and capped at half; a channel already at or above half gets no
            // call. With a start of 0.8, a current level of 0.35 and a step of 0.1, the sum 0.45
            // exceeds 0.40, so the level is set to 0.40.
            if (_Audio_Volume[0] < Math.Round(_Audio_Volume_Start[0] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[0] / 2, 2))
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[0] = Math.Round(_Audio_Volume_Start[0] / 2, 2);
                }
                this.Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }

            // The same step for channel 2, which uses index 1 of both volume arrays.
            if (_Audio_Volume[1] < Math.Round(_Audio_Volume_Start[1] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[1] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[1] / 2, 2))
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[1] = Math.Round(_Audio_Volume_Start[1] / 2, 2);
                }
                this.Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            if (_Audio_Volume[2] < Math.Round(_Audio_Volume_Start[2] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[2] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[2] / 2, 2))
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[2] = Math.Round(_Audio_Volume_Start[2] / 2, 2);
                }
                this.Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }

            // The same step for channel 4, index 3; channel 5 is not ramped by this method.
            if (_Audio_Volume[3] < Math.Round(_Audio_Volume_Start[3] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[3] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[3] / 2, 2))
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_BM, 2);
                }
                else
                {
                    _Audio_Volume[3] = Math.Round(_Audio_Volume_Start[3] / 2, 2);
                }
                this.Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
        }
        #endregion
    }
}
