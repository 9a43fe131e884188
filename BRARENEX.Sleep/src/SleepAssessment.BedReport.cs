/*
 * Rebuilds one night's mattress report from its stored JSON and point strings.
 * Stop_CalculationData turns the recorded periods into 10-second slots and relabels them from the
 * vBed_Complex_All series through Rwave.WList. It then smooths the labels in two passes and writes
 * the new periods, per-slot heart and breath values and filtered warnings into
 * Repaint_MattressReportBase. Times of day earlier than the first period's start are moved onto
 * the next day, carried as spans over one day, and folded back only for output. The class fields
 * _Bed_Sleep_Stages, _lst_Bed_Complex_All and the cough, turn-over and body-movement lists are
 * filled here and read by later steps of the same call. Breath and heart warnings are dropped when
 * a cough, turn-over or body movement lies within a minute of them; breath warnings are also
 * dropped when the slots around them hold too many other stages.
 */
using EvveVo.DAL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep
{
    public partial class SleepAssessment : SleepParameter
    {
        /// <summary>
        /// Reads the JSON and point fields of vMattressReportBase and the values in
        /// vBed_Complex_All, one per 10-second slot. Its only outputs are
        /// Repaint_MattressReportBase and the class's list fields. vBed_Complex_All is meant to
        /// line up slot for slot with the slots built from period_json, and only the shorter of the
        /// two lengths is used.
        /// </summary>
        private void Stop_CalculationData(MattressReportBase vMattressReportBase, List<double> vBed_Complex_All)
        {
            // Any exception anywhere in the method lands in the empty catch at its end.
            // Repaint_MattressReportBase is assigned only in the final block, so a failure before
            // that leaves it as it was.
            try
            {
                int i = 0, j = 0, HeartLength = 0;
                string strJson = "";

                List<StatusData1> _lstStatusData1 = new List<StatusData1>();
                List<StatusData2> _lstStatusData2 = new List<StatusData2>();

                TimeSpan _start_time_span = new TimeSpan();
                DateTime start_time = new DateTime();
                DateTime end_time = new DateTime();

                // One day as a span. Adding it moves a time of day past midnight onto the same
                // scale as the night's start; for a night starting at 22:00, a time of 01:30
                // becomes 1.01:30:00.
                TimeSpan _next_day_span = TimeSpan.Parse("1.00:00:00");
                // One-minute margin added before each warning's start and after its end when
                // looking for coughs, turn-overs and movements near it.
                TimeSpan _Calculation_Time_span1M = TimeSpan.Parse("00:01:00");
                //transfer period_json to _Bed_Sleep_Stages

                //库化_Bed_Sleep_Stages
                _Bed_Sleep_Stages.Clear();
                start_time = vMattressReportBase.start_time;
                end_time = vMattressReportBase.end_time;

                strJson = vMattressReportBase.period_json;
                // With no periods there is nothing to rebuild. _Bed_Sleep_Stages stays empty and
                // Repaint_MattressReportBase is not written.
                if (strJson == null || strJson == "" || strJson == "[]") { return; }

                _lstStatusData1 = new List<StatusData1>();
                _lstStatusData1 = JsonConvert.DeserializeObject<List<StatusData1>>(strJson);

                HeartLength = 0;

                // The first period's start is the reference for the whole night. Any later time of
                // day smaller than it is taken to belong to the next day.
                if (_lstStatusData1.Count > 0) { _start_time_span = _lstStatusData1[0].time[0]; }
                for (i = 0; i < _lstStatusData1.Count; i++)
                {
                    // An end smaller than its start means the period crosses midnight, so one day
                    // is added to the end before measuring. Example: 22:00 to 06:00 gives (21600 +
                    // 86400 − 79200) / 10 = 2880 slots.
                    if (_lstStatusData1[i].time[1].TotalSeconds < _lstStatusData1[i].time[0].TotalSeconds)
                    {
                        HeartLength = (int)((_lstStatusData1[i].time[1].TotalSeconds + _next_day_span.TotalSeconds) - _lstStatusData1[i].time[0].TotalSeconds) / 10;
                    }
                    else
                    {
                        // Integer division drops any remainder under 10 seconds, so a 25-second
                        // period yields 2 slots.
                        HeartLength = (int)(_lstStatusData1[i].time[1].TotalSeconds - _lstStatusData1[i].time[0].TotalSeconds) / 10;
                    }

                    // Each slot gets the period's status, so position i in _Bed_Sleep_Stages
                    // stands for the night start plus 10·i seconds.
                    for (j = 0; j < HeartLength; j++)
                    {
                        _Bed_Sleep_Stages.Add(_lstStatusData1[i].status);
                    }
                }
                //库化_Bed_Sleep_Stages
                //库化_lst_Bed_Coughs_ALL
                strJson = vMattressReportBase.cough_json;
                // Cough times are moved onto the next-day scale so they can be compared directly
                // with the shifted warnings below. _lst_Bed_Coughs_ALL is appended to here, not
                // cleared.
                _lstStatusData1 = new List<StatusData1>();
                _lstStatusData1 = JsonConvert.DeserializeObject<List<StatusData1>>(strJson);

                Bed_Cough _Bed_Cough = new Bed_Cough();

                for (i = 0; i < _lstStatusData1.Count; i++)
                {
                    _Bed_Cough = new Bed_Cough();
                    _Bed_Cough.Cough_Level = _lstStatusData1[i].status;
                    // Start and end are shifted separately, so a cough that crosses midnight keeps
                    // a start on the first day and gets an end past one day.
                    _Bed_Cough.Cough_Time_Start = (_lstStatusData1[i].time[0] >= _start_time_span) ? _lstStatusData1[i].time[0] : _lstStatusData1[i].time[0] + _next_day_span;
                    _Bed_Cough.Cough_Time_End = (_lstStatusData1[i].time[1] >= _start_time_span) ? _lstStatusData1[i].time[1] : _lstStatusData1[i].time[1] + _next_day_span;

                    _lst_Bed_Coughs_ALL.Add(_Bed_Cough);
                }
                //库化_lst_Bed_Coughs_ALL
                //库化_lst_Bed_Turn_Over_ALL
                strJson = vMattressReportBase.position_json;
                _lstStatusData2 = new List<StatusData2>();
                // Turn-over entries carry a single time, shifted the same way as cough times.
                _lstStatusData2 = JsonConvert.DeserializeObject<List<StatusData2>>(strJson);

                Bed_Turn_Over _Bed_Turn_Over = new Bed_Turn_Over();

                for (i = 0; i < _lstStatusData2.Count; i++)
                {
                    _Bed_Turn_Over = new Bed_Turn_Over();
                    _Bed_Turn_Over.Turn_Over_Level = _lstStatusData2[i].status;
                    // Example: with a night start of 22:00, a turn-over at 03:10 is stored as
                    // 1.03:10:00, while 23:40 stays as it is.
                    _Bed_Turn_Over.Turn_Over_Time = (_lstStatusData2[i].time >= _start_time_span) ? _lstStatusData2[i].time : _lstStatusData2[i].time + _next_day_span;

                    _lst_Bed_Turn_Over_ALL.Add(_Bed_Turn_Over);
                }
                //库化_lst_Bed_Turn_Over_ALL
                //库化_lst_Bed_Body_Movement_ALL
                strJson = vMattressReportBase.move_points;

                _lstStatusData2 = new List<StatusData2>();
                // Body-movement points follow the same single-time shape and shift as turn-overs.
                _lstStatusData2 = JsonConvert.DeserializeObject<List<StatusData2>>(strJson);

                Bed_Body_Movement _Bed_Body_Movement = new Bed_Body_Movement();

                for (i = 0; i < _lstStatusData2.Count; i++)
                {
                    _Bed_Body_Movement = new Bed_Body_Movement();
                    _Bed_Body_Movement.Body_Movement_Level = _lstStatusData2[i].status;
                    _Bed_Body_Movement.Body_Movement_Time = (_lstStatusData2[i].time >= _start_time_span) ? _lstStatusData2[i].time : _lstStatusData2[i].time + _next_day_span;

                    _lst_Bed_Body_Movement_ALL.Add(_Bed_Body_Movement);
                }
                //库化_lst_Bed_Body_Movement_ALL
                //全天呼吸暂停预警提取
                strJson = vMattressReportBase.breath_warn;

                List<StatusData1> _lstCalculation_Breath_Warns = new List<StatusData1>();
                // Breath warnings keep their own start and end, shifted onto the next-day scale in
                // place. They are filtered and folded back to times of day before output.
                _lstCalculation_Breath_Warns = JsonConvert.DeserializeObject<List<StatusData1>>(strJson);

                for (i = 0; i < _lstCalculation_Breath_Warns.Count; i++)
                {
                    _lstCalculation_Breath_Warns[i].time[0] = (_lstCalculation_Breath_Warns[i].time[0] >= _start_time_span) ? _lstCalculation_Breath_Warns[i].time[0] : _lstCalculation_Breath_Warns[i].time[0] + _next_day_span;
                    _lstCalculation_Breath_Warns[i].time[1] = (_lstCalculation_Breath_Warns[i].time[1] >= _start_time_span) ? _lstCalculation_Breath_Warns[i].time[1] : _lstCalculation_Breath_Warns[i].time[1] + _next_day_span;
                }
                //全天心率异常预警提取
                strJson = vMattressReportBase.heart_warn;

                List<HeartWarnStatusData> _lstCalculation_Heart_Warns = new List<HeartWarnStatusData>();
                // Heart warnings are read as HeartWarnStatusData and handled through StatusData1
                // variables. Their time entries are changed in place through that reference, so
                // the list elements themselves are updated.
                _lstCalculation_Heart_Warns = JsonConvert.DeserializeObject<List<HeartWarnStatusData>>(strJson);

                for (i = 0; i < _lstCalculation_Heart_Warns.Count; i++)
                {
                    StatusData1 _Heart_Warn = _lstCalculation_Heart_Warns[i];
                    _Heart_Warn.time[0] = (_Heart_Warn.time[0] >= _start_time_span) ? _Heart_Warn.time[0] : _Heart_Warn.time[0] + _next_day_span;
                    _Heart_Warn.time[1] = (_Heart_Warn.time[1] >= _start_time_span) ? _Heart_Warn.time[1] : _Heart_Warn.time[1] + _next_day_span;
                }
                //复合算法置库化

                int ExListLength = 0;
                int Bed_Sleep_Stages_Index1 = 0;

                // ExListLength is the smaller of the two lengths, so the slot loops below never
                // read past the end of either list.
                if(vBed_Complex_All.Count < _Bed_Sleep_Stages.Count)
                {
                    ExListLength = vBed_Complex_All.Count;
                }
                else if(vBed_Complex_All.Count > _Bed_Sleep_Stages.Count)
                {
                    ExListLength = _Bed_Sleep_Stages.Count;
                }
                else
                {
                    ExListLength = vBed_Complex_All.Count;
                }
                
                for (i = 0; i < ExListLength; i++)
                {
                    // Convert.ToInt32 rounds each double to the nearest integer, with halves going
                    // to the even one; 2.5 becomes 2 and 3.5 becomes 4.
                    _lst_Bed_Complex_All.Add(Convert.ToInt32(vBed_Complex_All[i]));
                }
                int k = 0;
                TwoList _Tlist = new TwoList();
                List<List<int>> _WllTemp = new List<List<int>>();
                int _TempIndex1 = 0;

                // Leading non-positive values are overwritten with the first positive value, so
                // the series starts inside a positive run. When no value is positive, FindIndex
                // returns -1 and nothing changes.
                _TempIndex1 = _lst_Bed_Complex_All.FindIndex(x => x > 0);
                for(i=0;i<_TempIndex1;i++)
                {
                    _lst_Bed_Complex_All[i] = _lst_Bed_Complex_All[_TempIndex1];
                }

                i = 0;
                // Original stages -1, 4 and 5 overwrite the complex value with the negative codes
                // -3, -1 and -2. These slots then split off into their own segments and are mapped
                // back to the same stages further down.
                for (; i < ExListLength; i++)
                {
                    switch (_Bed_Sleep_Stages[i])
                    {
                        case -1:
                            _lst_Bed_Complex_All[i] = -3;
                            break;
                        case 4:
                            _lst_Bed_Complex_All[i] = -1;
                            break;
                        case 5:
                            _lst_Bed_Complex_All[i] = -2;
                            break;
                        default:
                            break;
                    }
                }
                int Index_1 = 0;
                int Index_1N = 0;
                // Cuts the series into consecutive segments, consuming it from the front until it
                // is empty. A segment that starts positive runs up to the first negative value;
                // any other segment runs up to the next positive value or the end, so zeros stay
                // with whatever segment holds them. Example: 5,5,0,-1,-1,3 gives [5,5,0], [-1,-1],
                // [3].
                do
                {
                    Index_1 = _lst_Bed_Complex_All.FindIndex(x => x > 0);

                    if (Index_1 == 0)
                    {
                        Index_1N = _lst_Bed_Complex_All.FindIndex(x => x < 0);
                        if (Index_1N == -1)
                        {
                            _WllTemp.Add(_lst_Bed_Complex_All.GetRange(0, _lst_Bed_Complex_All.Count));
                            _lst_Bed_Complex_All.RemoveRange(0, _lst_Bed_Complex_All.Count);
                            continue;
                        }
                        else
                        {
                            _WllTemp.Add(_lst_Bed_Complex_All.GetRange(0, Index_1N));
                            _lst_Bed_Complex_All.RemoveRange(0, Index_1N);
                            continue;
                        }
                    }
                    else if (Index_1 == -1)
                    {
                        _WllTemp.Add(_lst_Bed_Complex_All.GetRange(0, _lst_Bed_Complex_All.Count));
                        _lst_Bed_Complex_All.RemoveRange(0, _lst_Bed_Complex_All.Count);
                        continue;
                    }
                    else
                    {
                        _WllTemp.Add(_lst_Bed_Complex_All.GetRange(0, Index_1));
                        _lst_Bed_Complex_All.RemoveRange(0, Index_1);
                        continue;
                    }
                } while (_lst_Bed_Complex_All.Count > 0);

                //小波计算
                List<int> WllList = new List<int>();
                int Wll_Length = 0;
                // Each segment appends its labels to WllList in segment order, and WllList becomes
                // the new slot-by-slot stage list.
                for (i = 0; i < _WllTemp.Count; i++)
                {
                    Wll_Length = _WllTemp[i].Count;
                    // A segment led by a negative code is one of the marked runs, possibly
                    // followed by zeros. The codes map back to stages 4, 5 and -1, and anything
                    // else, zeros included, becomes -1.
                    if (_WllTemp[i][0] < 0)
                    {
                        for (j = 0; j < Wll_Length; j++)
                        {
                            switch (_WllTemp[i][j])
                            {
                                case -1:
                                    WllList.Add(4);
                                    break;
                                case -2:
                                    WllList.Add(5);
                                    break;
                                case -3:
                                    WllList.Add((int)-1);
                                    break;
                                default:
                                    WllList.Add((int)-1);
                                    break;
                            }
                        }
                        continue;
                    }
                    // Positive-led segments shorter than 60 slots are not passed to Rwave.WList
                    // and are labelled 4 throughout.
                    if (Wll_Length > 0 && Wll_Length < 60)
                    {
                        for (j = 0; j < Wll_Length; j++)
                        {
                            WllList.Add(4);
                        }
                        continue;
                    }
                    else if (Wll_Length >= 60 && Wll_Length < 180)
                    {
                        // Segments of 60 to 179 slots pass their own length to Rwave.WList. The
                        // branch below passes 180 for any longer segment. The returned
                        // two_wave_list and two_index_list drive all labelling that follows.
                        _Tlist = Rwave.WList(_WllTemp[i], Wll_Length);
                    }
                    else
                    {
                        _Tlist = Rwave.WList(_WllTemp[i], 180);
                    }
                    #region
                    string strTemp1 = string.Join(",", _Tlist.two_wave_list.ToArray());
                    int _Wll_Index1 = 0;//每个小波的两个峰点index
                    int _Wll_Index2 = 0;
                    double _Wll_v1 = 0;//每个小波的两个峰点的相关数据
                    double _Wll_v2 = 0;
                    double _Wll_T1_Max = 0;
                    double _Wll_T1_Min = 0;
                    double _Wll_T2_high = 0;
                    double _Wll_T3_low = 0;
                    int _WllStart_Early = 30;//开始的时间长度
                    int _Wll_Depth_Count = 0;//动睡的小波长度
                    double _Wll_High_Value = 0;
                    double _Wll_Low_Value = 0;
                    // Walks each pair of neighbouring entries in two_index_list, used as positions
                    // into two_wave_list, and labels the slots between them. Each slot's label
                    // depends on where its wave value lies relative to two thresholds set between
                    // the pair's values. _Wll_Depth_Count limits to 30 how many slots the counted
                    // cases may label 1 before they give 0 or 3.
                    for (j = 0; j < _Tlist.two_index_list.Count - 1; j++)
                    {
                        _Wll_Index1 = _Tlist.two_index_list[j];
                        _Wll_Index2 = _Tlist.two_index_list[j + 1];
                        if (j == 0)
                        {
                            // On the first pair only, the left index moves one position right
                            // before its value is read.
                            _Wll_Index1 = _Wll_Index1 + 1;
                        }
                        _Wll_v1 = _Tlist.two_wave_list[_Wll_Index1];
                        _Wll_v2 = _Tlist.two_wave_list[_Wll_Index2];//这次小波峰值的坐标值
                        // _Wll_T1_Max and _Wll_T1_Min are the larger and smaller of the two pair
                        // values, whichever side they come from.
                        if (_Wll_v1 >= _Wll_v2)
                        {
                            _Wll_T1_Max = _Wll_v1;
                            _Wll_T1_Min = _Wll_v2;
                        }
                        else
                        {
                            _Wll_T1_Max = _Wll_v2;
                            _Wll_T1_Min = _Wll_v1;
                        }

                        // The band width depends on the distance between the pair's indices. Under
                        // 120, the low threshold sits at the minimum itself and the high one 20%
                        // below the maximum. Over 240, both move 15% inward. Otherwise, both move
                        // 20% inward.
                        if (_Wll_Index2 - _Wll_Index1 < 120)
                        {
                            _Wll_High_Value = 0.2;
                            _Wll_Low_Value = 0;
                        }
                        else if (_Wll_Index2 - _Wll_Index1 > 240)
                        {
                            _Wll_High_Value = 0.15;
                            _Wll_Low_Value = 0.15;
                        }
                        else
                        {
                            _Wll_High_Value = 0.2;
                            _Wll_Low_Value = 0.2;
                        }
                        // Worked example: values 10 and 2 with indices 100 apart give a range of
                        // 8, so T2 = 10 − 8·0.2 = 8.4 and T3 = 2 + 8·0 = 2.
                        _Wll_T2_high = _Wll_T1_Max - (_Wll_T1_Max - _Wll_T1_Min) * _Wll_High_Value;
                        _Wll_T3_low = _Wll_T1_Min + (_Wll_T1_Max - _Wll_T1_Min) * _Wll_Low_Value;
                        //Wll小波判断逻辑开始
                        if (j == 0)
                        {
                            // _WllStart_Early is the number of leading slots labelled 2, at most
                            // 30. When the first pair's right index is earlier than 30, the
                            // missing 2s are added at the start of the following pairs.
                            if (_Wll_Index2 < _WllStart_Early) { _WllStart_Early = _Wll_Index2; }
                            // When the second value is higher, every slot after the leading 2s up
                            // to the right index is labelled 1, with no threshold check. Both
                            // branches cover slots 0 to _Wll_Index2 − 1, even though the left
                            // index was moved.
                            if (_Wll_v1 < _Wll_v2)
                            {
                                for (k = 0; k < _WllStart_Early; k++) { WllList.Add(2); }
                                for (k = _WllStart_Early; k < _Wll_Index2; k++)
                                {
                                    WllList.Add(1);
                                    _Wll_Depth_Count++;
                                }
                                continue;
                            }
                            else
                            {
                                for (k = 0; k < _WllStart_Early; k++) { WllList.Add(2); }
                                for (k = _WllStart_Early; k < _Wll_Index2; k++)
                                {
                                    // Inside the band or at or above T2 the slot is 1 and counted.
                                    // At or below T3 it is 1 only while fewer than 30 slots have
                                    // been counted, and 0 after that.
                                    if (_Tlist.two_wave_list[k] < _Wll_T2_high && _Tlist.two_wave_list[k] > _Wll_T3_low)
                                    { WllList.Add(1); _Wll_Depth_Count++; }
                                    else if (_Tlist.two_wave_list[k] <= _Wll_T3_low)
                                    {
                                        if (_Wll_Depth_Count < 30)
                                        {
                                            WllList.Add(1);
                                            _Wll_Depth_Count++;
                                        }
                                        else
                                        {
                                            WllList.Add(0);
                                        }
                                    }
                                    else { WllList.Add(1); _Wll_Depth_Count++; }
                                }
                                continue;
                            }
                        }
                        else
                        {
                            // Later pairs cover the slots from their left index up to, but not
                            // including, their right index, so neighbouring pairs do not overlap.
                            for (k = _Wll_Index1; k < _Wll_Index2; k++)
                            {
                                // Keeps adding the leading 2s until 30 of them have been written,
                                // counting across pairs.
                                if (_WllStart_Early < 30)
                                {
                                    WllList.Add(2);
                                    _WllStart_Early++;
                                    continue;
                                }
                                else
                                {
                                    // A value strictly inside the band gives 1 without advancing
                                    // the depth count.
                                    if (_Tlist.two_wave_list[k] < _Wll_T2_high && _Tlist.two_wave_list[k] > _Wll_T3_low)
                                    {
                                        WllList.Add(1);
                                    }
                                    else if (_Tlist.two_wave_list[k] <= _Wll_T3_low)
                                    {
                                        // At or below T3, on the last pair when the values
                                        // descend, the slot is 1 and not counted. Otherwise it is
                                        // 1 while the count is under 30, then 0.
                                        if (j == _Tlist.two_index_list.Count - 2 && _Wll_v1 > _Wll_v2)
                                        {
                                            WllList.Add(1); continue;
                                        }
                                        else
                                        {
                                            if (_Wll_Depth_Count < 30)
                                            {
                                                WllList.Add(1);
                                                _Wll_Depth_Count++;
                                            }
                                            else
                                            {
                                                WllList.Add(0);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // At or above T2: the second pair descending or the last
                                        // pair ascending gives 1. Otherwise the slot is 1 while
                                        // the depth count is under 30, then 3.
                                        if (j == 1 && _Wll_v1 > _Wll_v2) { WllList.Add(1); continue; }
                                        else if (j == _Tlist.two_index_list.Count - 2 && _Wll_v1 < _Wll_v2) { WllList.Add(1); continue; }
                                        else if (_Wll_Depth_Count < 30) { WllList.Add(1); _Wll_Depth_Count++; continue; }
                                        else { WllList.Add(3); continue; }
                                    }
                                }
                            }
                        }
                        //Wll小波判断逻辑结束
                    }
                    // One extra 1 closes each positive-led segment of 60 slots or more, after the
                    // slots covered by its index pairs.
                    WllList.Add(1);
                    #endregion
                }

                // _Bed_Sleep_Stages now holds the labels from the step above. The breath-warning
                // window check further down reads these, not the smoothed lists.
                _Bed_Sleep_Stages.Clear();
                _Bed_Sleep_Stages.AddRange(WllList);
                
                //Wll小波计算结束

                int Sleep_Stages_Now = 0, Sleep_Stages_Next = 0, FirstStage = 0, FirstLength = 0;
                int _index1, _index2, SecondLength;
                int ChangeStage = 0;
                List<int> _Bed_Sleep_Stages3 = new List<int>();
                List<int> _Bed_Sleep_Stages2 = new List<int>();

                // A copy with the sentinel 10 appended. A run of any real stage ends at or before
                // the sentinel, so FindIndex(x != stage) finds an end for every run, and reaching
                // the sentinel ends the loop.
                _Bed_Sleep_Stages2.AddRange(_Bed_Sleep_Stages);
                _Bed_Sleep_Stages2.Add(10);

                // First smoothing pass: takes one run of equal stages at a time from the front of
                // _Bed_Sleep_Stages2 and appends it, possibly relabelled, to _Bed_Sleep_Stages3.
                // FirstStage and FirstLength hold the previous run's stage and length, both 0
                // before the first run.
                do
                {
                    Sleep_Stages_Now = _Bed_Sleep_Stages2[0];
                    if (Sleep_Stages_Now == 10)
                    {
                        _Bed_Sleep_Stages2.Clear();
                        continue;
                    }
                    // Runs of 2, of stages 4 and above, and of negative stages are copied
                    // unchanged. Only runs of 0, 1 and 3 can be relabelled.
                    if (!(Sleep_Stages_Now < 4 && Sleep_Stages_Now != 2) || Sleep_Stages_Now < 0)
                    {
                        _index1 = _Bed_Sleep_Stages2.FindIndex(x => x == Sleep_Stages_Now);
                        _index2 = _Bed_Sleep_Stages2.FindIndex(x => x != Sleep_Stages_Now);
                        SecondLength = _index2 - _index1;
                        _Bed_Sleep_Stages3.AddRange(_Bed_Sleep_Stages2.GetRange(0, SecondLength));
                        _Bed_Sleep_Stages2.RemoveRange(0, SecondLength);
                        FirstStage = Sleep_Stages_Now;//前一个时间段的睡眠情况
                        FirstLength = SecondLength;//前一个时间段的长度
                        ChangeStage = Sleep_Stages_Now;//当前变量的值，在过长或者过短的时候，ChangeStage的值可以不等于Sleep_Stages_Now，在正常的情况下，相等。
                        continue;
                    }
                    _index1 = _Bed_Sleep_Stages2.FindIndex(x => x == Sleep_Stages_Now);
                    _index2 = _Bed_Sleep_Stages2.FindIndex(x => x != Sleep_Stages_Now);
                    // _index1 is always 0 because the run starts at the head, so SecondLength is
                    // the run's length.
                    SecondLength = _index2 - _index1;
                    //对每段长度小于5分钟的值进行特殊处理，如果大于5分钟的，就直接进入下一个循环
                    if (SecondLength < 30)
                    {
                        // A run under 30 slots is relabelled from its neighbours. It is removed
                        // first so that the next run sits at the head and can be measured.
                        _Bed_Sleep_Stages2.RemoveRange(0, SecondLength);
                        Sleep_Stages_Next = _Bed_Sleep_Stages2[0];
                        _index1 = _Bed_Sleep_Stages2.FindIndex(x => x == Sleep_Stages_Next);
                        _index2 = _Bed_Sleep_Stages2.FindIndex(x => x != Sleep_Stages_Next);
                        // When the next run is the sentinel, FindIndex(x != 10) returns -1 and
                        // ThirdLength becomes -1, so the previous run wins the length comparison
                        // below.
                        int ThirdLength = _index2 - _index1;
                        // Both neighbours share a stage. If either neighbour is longer than 30
                        // slots, the short run takes that stage; otherwise it takes ChangeStage as
                        // left by earlier runs. Example: 0×40, 1×10, 0×50 turns the ten 1s into
                        // 0s.
                        if (FirstStage == Sleep_Stages_Next)//两个相同状态的情况
                        {
                            if (FirstLength > 30 || ThirdLength > 30)
                            {
                                ChangeStage = FirstStage;
                                for (i = 0; i < SecondLength; i++)//
                                {
                                    _Bed_Sleep_Stages3.Add(ChangeStage);
                                }
                            }
                            else
                            {
                                for (i = 0; i < SecondLength; i++)//
                                {
                                    _Bed_Sleep_Stages3.Add(ChangeStage);
                                }
                            }
                        }
                        else  //两个不同状态的情况
                        {
                            // Neighbours differ. A short run of 1 after a 3, or of 1 between a 0
                            // and a 3, keeps its stage; 2 never reaches here. Otherwise the run
                            // takes the longer neighbour's stage and keeps its own on a tie.
                            // Example: 0×50, 3×10, 1×20 turns the 3s into 0s.
                            if (FirstStage == 3 && (Sleep_Stages_Now == 1 || Sleep_Stages_Now == 2)) { ChangeStage = Sleep_Stages_Now; }
                            else if (FirstStage == 0 && Sleep_Stages_Next == 3 && (Sleep_Stages_Now == 1 || Sleep_Stages_Now == 2))
                            { ChangeStage = Sleep_Stages_Now; }
                            else { ChangeStage = FirstLength > ThirdLength ? FirstStage : FirstLength < ThirdLength ? Sleep_Stages_Next : Sleep_Stages_Now; }
                            for (i = 0; i < SecondLength; i++)//
                            {
                                _Bed_Sleep_Stages3.Add(ChangeStage); //跟大段的匹配的状态转变
                            }
                        }
                    }
                    else
                    {
                        _Bed_Sleep_Stages3.AddRange(_Bed_Sleep_Stages2.GetRange(0, SecondLength));
                        _Bed_Sleep_Stages2.RemoveRange(0, SecondLength);
                    }
                    // The previous-run memory stores the run's own stage and length, even when the
                    // run was relabelled.
                    FirstStage = Sleep_Stages_Now;//前一个时间段的睡眠情况
                    FirstLength = SecondLength;//前一个时间段的长度

                } while (_Bed_Sleep_Stages2.Count > 0);
                //再来把_Bed_Sleep_Stages2和_Bed_Sleep_Stages3归一化，防止二次过长或者过短的情况。
                _Bed_Sleep_Stages2.AddRange(_Bed_Sleep_Stages3);
                // The second pass works on the first pass's output with a fresh sentinel, writing
                // into an emptied _Bed_Sleep_Stages3.
                _Bed_Sleep_Stages2.Add(10);
                _Bed_Sleep_Stages3.Clear();

                // The second pass replaces each run of 2 that follows a 0 or 1 with that preceding
                // stage. A run of 2 at the very start has no preceding stage and is copied
                // unchanged.
                do
                {
                    Sleep_Stages_Now = _Bed_Sleep_Stages2[0];
                    if (Sleep_Stages_Now == 10)
                    {
                        _Bed_Sleep_Stages2.Clear();
                        continue;
                    }
                    _index2 = _Bed_Sleep_Stages2.FindIndex(x => x == 2);
                    // With no 2 left, everything except the sentinel is copied and the loop ends.
                    if (_index2 == -1) { _Bed_Sleep_Stages3.AddRange(_Bed_Sleep_Stages2.GetRange(0, _Bed_Sleep_Stages2.Count - 1)); _Bed_Sleep_Stages2.Clear(); continue; }
                    _Bed_Sleep_Stages3.AddRange(_Bed_Sleep_Stages2.GetRange(0, _index2));
                    _Bed_Sleep_Stages2.RemoveRange(0, _index2);
                    // The sentinel bounds this search, so SecondLength is the length of the run of
                    // 2s now at the head.
                    SecondLength = _Bed_Sleep_Stages2.FindIndex(x => x != 2);
                    FirstStage = _Bed_Sleep_Stages3.Count > 0 ? _Bed_Sleep_Stages3[_Bed_Sleep_Stages3.Count - 1] : 2;
                    if (FirstStage != 0 && FirstStage != 1)
                    {
                        _Bed_Sleep_Stages3.AddRange(_Bed_Sleep_Stages2.GetRange(0, SecondLength));
                        _Bed_Sleep_Stages2.RemoveRange(0, SecondLength);
                    }
                    else
                    {
                        for (i = 0; i < SecondLength; i++)
                        {
                            _Bed_Sleep_Stages3.Add(FirstStage);
                        }
                        _Bed_Sleep_Stages2.RemoveRange(0, SecondLength);
                    }
                } while (_Bed_Sleep_Stages2.Count > 0);

                string strJson1 = string.Join(",", _Bed_Sleep_Stages3.ToArray());
                // The sentinel 10 closes the last period in the walk below. The change to 10
                // records the final end time, and the walk then stops.
                _Bed_Sleep_Stages3.Add(10);

                int ss = 10;//上一次的位置
                TimeSpan CD_start_end_time = new TimeSpan();//时间值作为睡眠状态的起始时间
                List<StatusData1> _lst_Bed_Sleep_Stages1 = new List<StatusData1>();
                StatusData1 _Bed_Sleep_Stages1 = new StatusData1();
                List<TimeSpan> _Bed_Sleep_Stages_start_end_time = new List<TimeSpan>();//时间值，循环的时候进行转换

                // The first period starts at the night's first period start, with the first
                // smoothed stage.
                ss = _Bed_Sleep_Stages3[0];
                CD_start_end_time = _start_time_span;
                _Bed_Sleep_Stages1.status = ss;
                _Bed_Sleep_Stages_start_end_time.Add(CD_start_end_time);
                #region mattress和给App端的key
                string heart_points_flag = "";
                string heart_points_flag1 = "";
                string breath_points_flag = "";
                string breath_points_flag1 = "";
                //全天心率心跳转换
                _Bed_lst_hr_all.Clear();
                _Bed_lst_br_all.Clear();

                // Takes the part after the first ';' of each point string and splits it on commas.
                // The loops start at index 1, so the first comma-separated entry is skipped. Each
                // value is repeated 50 times, so slot i can average the 50 entries starting at
                // i·50.
                List<string> _lstStringTemp1 = vMattressReportBase.heart_points.Split(';')[1].Split(',').ToList<string>();
                List<string> _lstStringTemp2 = vMattressReportBase.breath_points.Split(';')[1].Split(',').ToList<string>();
                //由于小波的扩展，这里要进行扩展到30的倍数，再取均值作为记录。
                for (i = 1; i < _lstStringTemp1.Count(); i++)
                {
                    for (j = 0; j < 50; j++)
                    {
                        _Bed_lst_hr_all.Add(Convert.ToDouble(_lstStringTemp1[i]));
                    }
                }
                for (i = 1; i < _lstStringTemp2.Count(); i++)
                {
                    for (j = 0; j < 50; j++)
                    {
                        _Bed_lst_br_all.Add(Convert.ToDouble(_lstStringTemp2[i]));
                    }
                }
                // When there are fewer than 50 entries per slot, excluding the sentinel, both
                // lists are padded with their own last value. The padding count comes from the
                // heart list and is applied to the breath list as well.
                if (_Bed_lst_hr_all.Count < (_Bed_Sleep_Stages3.Count - 1) * 50)
                {
                    double D1 = _Bed_lst_hr_all[_Bed_lst_hr_all.Count - 1], D2 = _Bed_lst_br_all[_Bed_lst_br_all.Count - 1];
                    int D3 = (_Bed_Sleep_Stages3.Count - 1) * 50 - _Bed_lst_hr_all.Count;

                    for (i = 0; i < D3; i++)
                    {
                        _Bed_lst_hr_all.Add(D1);
                        _Bed_lst_br_all.Add(D2);
                    }
                }
                int hrTemp = 0;
                int brTemp = 0;
                int hrTemp1 = 0;
                int brTemp1 = 0;
                Random ran11 = new Random();
                i = 0;
                // Walks the smoothed slots once. Each slot gets a time label and a heart and
                // breath value, and the stage sequence is cut into periods at every change.
                while (i < _Bed_Sleep_Stages3.Count)
                {
                    #region
                    // An exception in one slot's value step is swallowed. The clock and period
                    // handling after this block still run for that slot.
                    try
                    {
                        if (_Bed_Sleep_Stages3[i] != 10)
                        {
                            // Labels are written as times of day, subtracting one day for slots
                            // past midnight.
                            if (CD_start_end_time >= _next_day_span)
                            {
                                heart_points_flag += (CD_start_end_time - _next_day_span).ToString() + ",";
                                breath_points_flag += (CD_start_end_time - _next_day_span).ToString() + ",";
                            }
                            else
                            {
                                heart_points_flag += CD_start_end_time.ToString() + ",";
                                breath_points_flag += CD_start_end_time.ToString() + ",";
                            }
                            switch (_Bed_Sleep_Stages3[i])
                            {
                                case -1:
                                    // Stage -1 writes -1 for both values, without touching the
                                    // previous values used for limiting.
                                    heart_points_flag1 += "-1,"; breath_points_flag1 += "-1,";
                                    break;
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                    // The first slot records the rounded average as it is. Later
                                    // slots are range-checked and limited against the previous
                                    // recorded value.
                                    if (i == 0)
                                    {
                                        hrTemp = Convert.ToInt32(_Bed_lst_hr_all.GetRange(i * 50, 50).Average());
                                        brTemp = Convert.ToInt32(_Bed_lst_br_all.GetRange(i * 50, 50).Average());
                                        heart_points_flag1 += hrTemp.ToString() + ",";
                                        breath_points_flag1 += brTemp.ToString() + ",";
                                        hrTemp1 = hrTemp; brTemp1 = brTemp;
                                    }
                                    else
                                    {
                                        hrTemp = Convert.ToInt32(_Bed_lst_hr_all.GetRange(i * 50, 50).Average());
                                        brTemp = Convert.ToInt32(_Bed_lst_br_all.GetRange(i * 50, 50).Average());
                                        if (hrTemp > 120)
                                        {
                                            // A heart value over 120 or under 30 is replaced by 70
                                            // plus its last digit; for example, 135 becomes 75 and
                                            // 25 becomes 75.
                                            hrTemp = 70 + Convert.ToInt32(hrTemp.ToString().Substring(hrTemp.ToString().Length - 1, 1));
                                        }
                                        if (hrTemp < 30)
                                        {
                                            hrTemp = 70 + Convert.ToInt32(hrTemp.ToString().Substring(hrTemp.ToString().Length - 1, 1));
                                        }
                                        // A rise or fall of more than 5 from the previous value is
                                        // cut to a step of 3 or 4, because Random.Next excludes
                                        // its upper bound. For example, 70 followed by 80 gives 73
                                        // or 74.
                                        if (hrTemp - hrTemp1 > 5)
                                        {
                                            ran11 = new Random();
                                            hrTemp = hrTemp1 + ran11.Next(3, 5);
                                        }
                                        else if (hrTemp - hrTemp1 < -5)
                                        {
                                            ran11 = new Random();
                                            hrTemp = hrTemp1 - ran11.Next(3, 5);
                                        }

                                        if (brTemp > 30)
                                        {
                                            // A breath value over 30 or under 3 becomes 15 plus
                                            // its last digit; for example, 42 becomes 17.
                                            brTemp = 15 + Convert.ToInt32(brTemp.ToString().Substring(brTemp.ToString().Length - 1, 1));
                                        }
                                        if (brTemp < 3)
                                        {
                                            brTemp = 15 + Convert.ToInt32(brTemp.ToString().Substring(brTemp.ToString().Length - 1, 1));
                                        }
                                        // A breath change of more than 3 becomes a step of 1 or 2
                                        // in the same direction.
                                        if (brTemp - brTemp1 > 3)
                                        {
                                            ran11 = new Random();
                                            brTemp = brTemp1 + ran11.Next(1, 3);
                                        }
                                        else if (brTemp - brTemp1 < -3)
                                        {
                                            ran11 = new Random();
                                            brTemp = brTemp1 - ran11.Next(1, 3);
                                        }

                                        heart_points_flag1 += hrTemp.ToString() + ",";
                                        breath_points_flag1 += brTemp.ToString() + ",";
                                        hrTemp1 = hrTemp; brTemp1 = brTemp;
                                    }

                                    break;
                                case 5:
                                    // Stage 5 writes 0 for both values.
                                    heart_points_flag1 += "0,"; breath_points_flag1 += "0,";
                                    break;
                                case 10:
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    { }
                    #endregion
                    // While the stage matches the open period, the clock moves on by one 10-second
                    // slot. On a change, the open period gets this slot's start as its end time
                    // and is stored. A new period opens at the same time and the clock then
                    // advances. At the sentinel the walk stops, and the sentinel's period is never
                    // stored.
                    if (ss == _Bed_Sleep_Stages3[i])
                    {
                        CD_start_end_time += TimeSpan.Parse("00:00:10");
                    }
                    else
                    {
                        // The clock is folded back below one day at each period boundary, so
                        // stored period times are times of day.
                        if (CD_start_end_time >= _next_day_span)
                        {
                            CD_start_end_time -= _next_day_span;
                        }
                        _Bed_Sleep_Stages_start_end_time.Add(CD_start_end_time);
                        _Bed_Sleep_Stages1.time = _Bed_Sleep_Stages_start_end_time;
                        _lst_Bed_Sleep_Stages1.Add(_Bed_Sleep_Stages1);
                        ss = _Bed_Sleep_Stages3[i];
                        _Bed_Sleep_Stages1 = new StatusData1();
                        _Bed_Sleep_Stages_start_end_time = new List<TimeSpan>();
                        _Bed_Sleep_Stages1.status = ss;//上一次的阶段改变量
                        _Bed_Sleep_Stages_start_end_time.Add(CD_start_end_time);
                        if (ss == 10) { break; }
                        CD_start_end_time += TimeSpan.Parse("00:00:10");
                    }
                    i++;
                }
                #endregion
                #region 呼吸暂停查找
                List<Breath_Warns_Index> _Breath_Warns_Index = new List<Breath_Warns_Index>();
                Breath_Warns_Index _Breath_Index = new Breath_Warns_Index();
                List<int> _lst_i_index = new List<int>();
                int i_index_start = 0;
                int i_index_end = 0;

                for (i = 0; i < _lstCalculation_Breath_Warns.Count; i++)
                {
                    // Maps each breath warning to slot positions as (time − night start) / 10 s,
                    // floored, then widens the window by 3 slots on each side, clamped to the slot
                    // list. Example: night start 22:00 and warning 23:00:00–23:00:20 give slots
                    // 360 and 362, widened to 357 and 365, stored as start 357, length 8.
                    i_index_start = (int)Math.Floor((_lstCalculation_Breath_Warns[i].time[0] - _start_time_span).TotalSeconds / 10);
                    i_index_end = (int)Math.Floor((_lstCalculation_Breath_Warns[i].time[1] - _start_time_span).TotalSeconds / 10);

                    if (i_index_start < 3)
                    {
                        i_index_start = 0;
                    }
                    else
                    {
                        i_index_start = Math.Min(i_index_start - 3, _Bed_Sleep_Stages.Count);
                    }

                    if ((i_index_end + 3) > _Bed_Sleep_Stages.Count)
                    {
                        i_index_end = _Bed_Sleep_Stages.Count;
                    }
                    else
                    {
                        i_index_end = i_index_end + 3;
                    }

                    _lst_i_index = new List<int>();
                    _lst_i_index.Add(i_index_start);
                    _lst_i_index.Add(i_index_end - i_index_start);
                    _Breath_Index = new Breath_Warns_Index();
                    _Breath_Index._index = _lst_i_index;
                    _Breath_Warns_Index.Add(_Breath_Index);
                }

                for (i = 0; i < _Breath_Warns_Index.Count; i++)
                {
                    // A warning is dropped when more than one slot in its window has a stage other
                    // than 0, 1 or 3. The window list holds one entry per warning in the same
                    // order, and entries are set to null first and removed afterwards, so position
                    // i refers to the same warning throughout the loop.
                    if (_Bed_Sleep_Stages.GetRange(_Breath_Warns_Index[i]._index[0], _Breath_Warns_Index[i]._index[1]).Count(x => !(x == 0 || x == 1 || x == 3)) > 1)
                    {
                        _lstCalculation_Breath_Warns[i] = null;
                    }
                }
                //剔除breath_warn中空的值
                _lstCalculation_Breath_Warns.RemoveAll(x => x == null);
                #endregion
                #region 割喉咙breath_points_flag###########################################
                bool flag111 = false;

                List<double> Bed_Complex_All_Filter = new List<double>();//影响生命体征的体动的索引，用来计算复合算法的结果
                // Drops each remaining breath warning that has a cough start or end, a turn-over
                // or a body movement strictly inside its span widened by one minute on each side.
                // flag111 skips the later checks once one matches.
                for (i = 0; i < _lstCalculation_Breath_Warns.Count; i++)
                {
                    flag111 = false;
                    for (j = 0; j < _lst_Bed_Coughs_ALL.Count; j++)
                    {
                        if ((_lst_Bed_Coughs_ALL[j].Cough_Time_Start > _lstCalculation_Breath_Warns[i].time[0] - _Calculation_Time_span1M
                            && _lst_Bed_Coughs_ALL[j].Cough_Time_Start < _lstCalculation_Breath_Warns[i].time[1] + _Calculation_Time_span1M)
                            || (_lst_Bed_Coughs_ALL[j].Cough_Time_End > _lstCalculation_Breath_Warns[i].time[0] - _Calculation_Time_span1M
                            && _lst_Bed_Coughs_ALL[j].Cough_Time_End < _lstCalculation_Breath_Warns[i].time[1] + _Calculation_Time_span1M))
                        {
                            _lstCalculation_Breath_Warns[i] = null;
                            flag111 = true;
                            break;
                        }
                    }
                    if (!flag111)
                    {
                        for (j = 0; j < _lst_Bed_Turn_Over_ALL.Count; j++)
                        {
                            if (_lst_Bed_Turn_Over_ALL[j].Turn_Over_Time > _lstCalculation_Breath_Warns[i].time[0] - _Calculation_Time_span1M
                                && _lst_Bed_Turn_Over_ALL[j].Turn_Over_Time < _lstCalculation_Breath_Warns[i].time[1] + _Calculation_Time_span1M)
                            {
                                _lstCalculation_Breath_Warns[i] = null;
                                flag111 = true;
                                break;
                            }
                        }
                    }
                    if (!flag111)
                    {
                        for (j = 0; j < _lst_Bed_Body_Movement_ALL.Count; j++)
                        {
                            if (_lst_Bed_Body_Movement_ALL[j].Body_Movement_Time > _lstCalculation_Breath_Warns[i].time[0] - _Calculation_Time_span1M
                                && _lst_Bed_Body_Movement_ALL[j].Body_Movement_Time < _lstCalculation_Breath_Warns[i].time[1] + _Calculation_Time_span1M)
                            {
                                _lstCalculation_Breath_Warns[i] = null;
                                flag111 = true;
                                break;
                            }
                        }
                    }
                }
                _lstCalculation_Breath_Warns.RemoveAll(x => x == null);

                // Folds surviving breath-warning times past one day back to times of day for
                // output.
                for (i = 0; i < _lstCalculation_Breath_Warns.Count; i++)
                {
                    _lstCalculation_Breath_Warns[i].time[0] = _lstCalculation_Breath_Warns[i].time[0] >= _next_day_span ? _lstCalculation_Breath_Warns[i].time[0] - _next_day_span : _lstCalculation_Breath_Warns[i].time[0];
                    _lstCalculation_Breath_Warns[i].time[1] = _lstCalculation_Breath_Warns[i].time[1] >= _next_day_span ? _lstCalculation_Breath_Warns[i].time[1] - _next_day_span : _lstCalculation_Breath_Warns[i].time[1];
                }

                bool flag11 = false;
                // Heart warnings get the same cough, turn-over and movement check, with the same
                // one-minute margins.
                for (i = 0; i < _lstCalculation_Heart_Warns.Count; i++)
                {
                    flag11 = false;
                    StatusData1 _Heart_Warn = _lstCalculation_Heart_Warns[i];
                    for (j = 0; j < _lst_Bed_Coughs_ALL.Count; j++)
                    {
                        if ((_lst_Bed_Coughs_ALL[j].Cough_Time_Start > _Heart_Warn.time[0] - _Calculation_Time_span1M
                            && _lst_Bed_Coughs_ALL[j].Cough_Time_Start < _Heart_Warn.time[1] + _Calculation_Time_span1M)
                            || (_lst_Bed_Coughs_ALL[j].Cough_Time_End > _Heart_Warn.time[0] - _Calculation_Time_span1M
                            && _lst_Bed_Coughs_ALL[j].Cough_Time_End < _Heart_Warn.time[1] + _Calculation_Time_span1M))
                        {
                            _lstCalculation_Heart_Warns[i] = null;
                            flag11 = true;
                            break;
                        }
                    }
                    if (!flag11)
                    {
                        for (j = 0; j < _lst_Bed_Turn_Over_ALL.Count; j++)
                        {
                            if (_lst_Bed_Turn_Over_ALL[j].Turn_Over_Time > _Heart_Warn.time[0] - _Calculation_Time_span1M
                                && _lst_Bed_Turn_Over_ALL[j].Turn_Over_Time < _Heart_Warn.time[1] + _Calculation_Time_span1M)
                            {
                                _lstCalculation_Heart_Warns[i] = null;
                                flag11 = true;
                                break;
                            }
                        }
                    }
                    if (!flag11)
                    {
                        for (j = 0; j < _lst_Bed_Body_Movement_ALL.Count; j++)
                        {
                            if (_lst_Bed_Body_Movement_ALL[j].Body_Movement_Time > _Heart_Warn.time[0] - _Calculation_Time_span1M
                                && _lst_Bed_Body_Movement_ALL[j].Body_Movement_Time < _Heart_Warn.time[1] + _Calculation_Time_span1M)
                            {
                                _lstCalculation_Heart_Warns[i] = null;
                                flag11 = true;
                                break;
                            }
                        }
                    }
                }
                _lstCalculation_Heart_Warns.RemoveAll(x => x == null);

                List<HeartWarnStatusData> _lst_HeartWarnStatusData = new List<HeartWarnStatusData>();
                _lst_HeartWarnStatusData.AddRange(_lstCalculation_Heart_Warns);
                _lstCalculation_Heart_Warns.Clear();
                // Heart warnings shorter than 30 seconds are dropped. Rebuilding through a copy
                // keeps the rest in their original order.
                for (i = 0; i < _lst_HeartWarnStatusData.Count; i++)
                {
                    StatusData1 _Heart_Warn = _lst_HeartWarnStatusData[i];
                    if (_Heart_Warn.time[1] - _Heart_Warn.time[0] >= TimeSpan.Parse("00:00:30"))
                    { _lstCalculation_Heart_Warns.Add(_lst_HeartWarnStatusData[i]); }
                }

                // Folds surviving heart-warning times past one day back to times of day for
                // output.
                for (i = 0; i < _lstCalculation_Heart_Warns.Count; i++)
                {
                    StatusData1 _Heart_Warn = _lstCalculation_Heart_Warns[i];
                    _Heart_Warn.time[0] = _Heart_Warn.time[0] >= _next_day_span ? _Heart_Warn.time[0] - _next_day_span : _Heart_Warn.time[0];
                    _Heart_Warn.time[1] = _Heart_Warn.time[1] >= _next_day_span ? _Heart_Warn.time[1] - _next_day_span : _Heart_Warn.time[1];
                }

                // Removes the trailing comma from the label and value strings. Each value string
                // is trimmed together with its label string, which is non-empty whenever any slot
                // wrote a label.
                if (heart_points_flag.Length > 0)
                {
                    heart_points_flag = heart_points_flag.Substring(0, heart_points_flag.Length - 1);
                    heart_points_flag1 = heart_points_flag1.Substring(0, heart_points_flag1.Length - 1);
                }

                if (breath_points_flag.Length > 0)
                {
                    breath_points_flag = breath_points_flag.Substring(0, breath_points_flag.Length - 1);
                    breath_points_flag1 = breath_points_flag1.Substring(0, breath_points_flag1.Length - 1);
                }

                // The report is written in one block. Periods and warnings come from this
                // computation, while coughs, positions and movements are passed through unchanged.
                // Each points string has the form labels;values.
                Repaint_MattressReportBase.start_time = vMattressReportBase.start_time;
                Repaint_MattressReportBase.end_time = vMattressReportBase.end_time;
                Repaint_MattressReportBase.period_json = JsonConvert.SerializeObject(_lst_Bed_Sleep_Stages1);
                Repaint_MattressReportBase.cough_json = vMattressReportBase.cough_json;
                Repaint_MattressReportBase.position_json = vMattressReportBase.position_json;
                Repaint_MattressReportBase.move_points = vMattressReportBase.move_points;
                Repaint_MattressReportBase.breath_warn = JsonConvert.SerializeObject(_lstCalculation_Breath_Warns);
                Repaint_MattressReportBase.heart_warn = JsonConvert.SerializeObject(_lstCalculation_Heart_Warns);
                Repaint_MattressReportBase.heart_points = heart_points_flag + ";" + heart_points_flag1;
                Repaint_MattressReportBase.breath_points = breath_points_flag + ";" + breath_points_flag1;
                #endregion
            }
            catch (Exception)
            { }
        }
    }
}
