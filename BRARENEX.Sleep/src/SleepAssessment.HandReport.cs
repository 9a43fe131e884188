/*
 * Rebuilds a wristband sleep report at 10-second resolution and writes the result into
 * Repaint_MattressReportBase. Stop_Hand_CalculationData2 expands the period_json segments into one
 * stage per 10 s in _Hand_Sleep_Stages and pairs them with rounded heart values in
 * _lst_Hand_Complex_All. It relabels short stretches that lie between awake runs, then derives
 * stages 0 to 3 for every heart run of at least 60 steps from the curve that Rwave.WList returns.
 * Two smoothing passes absorb short runs into their neighbours, and the list is trimmed to the
 * report duration. The list is then turned back into stage segments, a heart time/value string,
 * movement points from _lst_Hand_BM_State_Level and heart warnings from heartWarnCounts, with the
 * class fields read and rewritten in place. ConvertMillisecondsToDateTime turns a nullable Unix
 * millisecond count into a local DateTime.
 */
using EvveVo.DAL;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.Statistics;
using MathNet.Numerics.Statistics.Mcmc;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace BRARENEX.Sleep
{
    public partial class SleepAssessment : SleepParameter
    {
        /// <summary>
        /// 以10S为周期计算手环睡眠分期信息
        /// </summary>
        /// <param name="vMattressReportBase">依据此参数计算睡眠分期</param>
        /// <param name="vHand_Complex_All">心率均值</param>
        private void Stop_Hand_CalculationData2(MattressReportBase vMattressReportBase,
                                                List<double> vHand_Complex_All
        )
        {
            // The outer try covers the whole method, and Repaint_MattressReportBase is written
            // only at the very end. An exception at any earlier step therefore leaves that report
            // unchanged. Such exceptions include a period segment with fewer than two times, a
            // heart_points string without a ';' and a count that is not an integer.
            try
            {
                int int_a = 0;
                int int_b = 0;
                string string_period_json;
                int Allcount = 0;
                List<StatusData1> list_statusData1 = new List<StatusData1>();//睡眠分期存储
                List<StatusData2> list_statusData2 = new List<StatusData2>();//体动存储
                TimeSpan basetimespan = new TimeSpan();
                DateTime start_time = new DateTime();
                DateTime end_time = new DateTime();
                // One day as a TimeSpan, 86,400 s. It is added when a segment ends on the next
                // day, and subtracted to wrap clock times past midnight back into the range
                // 00:00:00 to 23:59:59.
                TimeSpan timespan_nextday = TimeSpan.Parse("1.00:00:00");

                //获得心率、睡眠分期、体动的起始时间和结束时间
                start_time = vMattressReportBase.start_time;
                end_time = vMattressReportBase.end_time;
                string_period_json = vMattressReportBase.period_json;//获取睡眠分期字符串

                // A missing, empty or empty-array period string returns before any class field is
                // touched, including _Hand_Sleep_Stages and Repaint_MattressReportBase.
                if (string_period_json == null || string_period_json == "" || string_period_json == "[]")
                {
                    return;

                }

                // _Hand_Sleep_Stages is rebuilt on every call. It becomes one stage value per 10 s
                // step, in the order of the deserialized segments.
                _Hand_Sleep_Stages.Clear(); //手环睡眠分期状态清空
                list_statusData1 = new List<StatusData1>(); //每次都清空到,以防止为空时的上次的原有数据的干扰
                // Each StatusData1 is read for its status and for the first two entries of its
                // time list, which are the segment's start and end clock times.
                list_statusData1 = JsonConvert.DeserializeObject<List<StatusData1>>(string_period_json);//NewtonJson
                Allcount = 0;

                if (list_statusData1.Count > 0) { basetimespan = list_statusData1[0].time[0]; }//每次数据开始的时间点

                //遍历时间段，可按5/10S或者1分钟进行重新赋值
                for (int_a = 0; int_a < list_statusData1.Count; int_a++)
                {
                    // An end earlier than the start means the segment crosses midnight, so one day
                    // is added before the difference is taken. For 23:50:00 to 00:10:00 this gives
                    // (600 + 86400 − 85800) / 10 = 120 steps.
                    if (list_statusData1[int_a].time[1].TotalSeconds < list_statusData1[int_a].time[0].TotalSeconds)
                    {
                        Allcount = (int)((list_statusData1[int_a].time[1].TotalSeconds + timespan_nextday.TotalSeconds - list_statusData1[int_a].time[0].TotalSeconds) / 10);
                    }
                    else
                    {
                        // The integer cast drops partial steps. For 01:00:00 to 01:05:05 the span
                        // is 305 s, which yields 30 steps, so the last 5 s are not represented.
                        Allcount = (int)((list_statusData1[int_a].time[1].TotalSeconds - list_statusData1[int_a].time[0].TotalSeconds) / 10);
                    }
                    //以10秒为单位赋值手环睡眠分期
                    for (int_b = 0; int_b < Allcount; int_b++)
                    {
                        // Every step of a segment repeats its status, so the list length is the
                        // sum of the step counts of all segments.
                        _Hand_Sleep_Stages.Add(list_statusData1[int_a].status);
                    }
                }//手环睡眠分期10S一个点改造完毕

                //按照心率时间和10秒为单位相结合算出来数据填充，时长不匹配情况下的缺值，现阶段判断的最小时间间隔为10秒
                TimeSpan timespanx = end_time - start_time;//使用心率时长相减，是唯一比较准确的时长
                // ts1 is the report duration in whole 10 s steps, and it later caps the length of
                // the final stage list. For an 8 h report, 28,800 s / 10 gives 2880.
                double ts = Math.Floor(timespanx.TotalSeconds / 10.0);//floor是向下取整
                int ts1 = Convert.ToInt32(ts);//求出具体元素个数
                // basetimespan is the clock time that every output timeline starts from: the stage
                // segments, the movement points, the heart warnings and the heart time string.
                basetimespan = start_time.TimeOfDay;//心率的每次开始时间点,时分秒点开始，清除其他的日期年月数据在此


                //具体调整防止数据丢失现阶段认为只会有减少,因为在其他地方已经加过数据判断了相等关系，在此只存在减少问题
                int sumA = 0;
                int sumB = 0;
                // Without a heart list, sumB stays 0 and nothing is added to
                // _lst_Hand_Complex_All. The stage marking loop further down then runs zero times.
                if (vHand_Complex_All != null)
                {
                    // All three branches set sumB to the smaller of the two counts, so only steps
                    // that have both a stage and a heart value are paired. For example, 2000 heart
                    // values against 1900 stages gives 1900.
                    if (vHand_Complex_All.Count < _Hand_Sleep_Stages.Count)
                    {
                        sumB = vHand_Complex_All.Count;
                    }
                    else if (vHand_Complex_All.Count > _Hand_Sleep_Stages.Count)
                    {
                        sumB = _Hand_Sleep_Stages.Count;
                    }
                    else
                    {
                        sumB = vHand_Complex_All.Count;
                    }

                    for (sumA = 0; sumA < sumB; sumA++)
                    {
                        // Values are appended; the run splitting further down removes every
                        // element again. Convert.ToInt32 rounds the double to the nearest integer
                        // with ties to even, so 72.5 becomes 72 and 73.5 becomes 74.
                        _lst_Hand_Complex_All.Add(Convert.ToInt32(vHand_Complex_All[sumA]));//每次赋值
                    }//心率补够元素个数，使得和睡眠分期每次分析匹配

                }

                string strA1 = string.Join(",", _Hand_Sleep_Stages.ToArray());//分析睡眠分期变化
                string strB1 = string.Join(",", _hand_Z_score_1.ToArray());//分析Z-score值的变化

                // tmp_list keeps a copy of the expanded stages, so that the catch of the awake
                // pass below can restore them unchanged.
                List<int> tmp_list = new List<int>();//计算变更过后睡眠分期结果用,转移用

                #region 快速造出结果睡眠分期，手环不足的点以体动判断造出，此步思路可查看c#脚本中Stop_Hand_CalculationData(MattressReportBase vMattressReportBase)的描述


                int iv, ik;//循环步进长度
                bool falg = true;//if(falg)/if(!falg)

                try
                {
                    List<int> _Tmp_Hand_Sleep_Stages = new List<int>();
                    List<int> _Tmp_Hand_Sleep_Stages2 = new List<int>();
                    int ThisCount = 0;
                    tmp_list.AddRange(_Hand_Sleep_Stages);
                    // The awake pass consumes _Tmp_Hand_Sleep_Stages from the front and appends to
                    // the emptied _Hand_Sleep_Stages. Element count and order are preserved; only
                    // values inside short runs change.
                    _Tmp_Hand_Sleep_Stages.AddRange(_Hand_Sleep_Stages);
                    _Hand_Sleep_Stages.Clear();
                    int iSum = 0;
                    // This pass treats 4 as the awake value. Every stretch of other values is
                    // measured against 180 steps, which is 180 × 10 s = 30 minutes.
                    int int_Wake = 4;
                    do
                    {
                        // ThisCount here is the number of leading awake steps. When the remainder
                        // starts with another value it is 0, and GetRange(0, 0) moves nothing.
                        ThisCount = _Tmp_Hand_Sleep_Stages.FindIndex(x => x != int_Wake);//忽略后一位状态，如果第一位是AWAKE后，将不是AWAKE的最左侧数据的第一位下标值作为下标
                        if (ThisCount == -1)
                        {
                            // When every remaining step is awake, the whole remainder is moved across at
                            // once. The search for the next awake step below then runs on an empty
                            // list, gets -1, and the loop ends.
                            _Hand_Sleep_Stages.AddRange(_Tmp_Hand_Sleep_Stages); _Tmp_Hand_Sleep_Stages.Clear();
                        }
                        else
                        {
                            _Hand_Sleep_Stages.AddRange(_Tmp_Hand_Sleep_Stages.GetRange(0, ThisCount));
                            _Tmp_Hand_Sleep_Stages.RemoveRange(0, ThisCount);
                        }

                        // With the leading awake steps gone, this index is the length of the
                        // non-awake run that follows, up to the next awake step. A value of -1
                        // means no awake step remains.
                        ThisCount = _Tmp_Hand_Sleep_Stages.FindIndex(x => x == int_Wake);//寻找是否有其他的AWAKE的起始点，用绝对索引得到长度
                        // A run of 1 to 180 steps that is followed by awake is relabelled: every
                        // value from 0 to 3 becomes 4. Values such as 5 or -1 keep their value but
                        // still count toward the length. Example: 4,4,2,3,2,4 becomes 4,4,4,4,4,4.
                        if (ThisCount <= 180 && ThisCount > 0)
                        {
                            //先保证每段睡眠至少30分钟
                            _Tmp_Hand_Sleep_Stages2 = _Tmp_Hand_Sleep_Stages.GetRange(0, ThisCount);
                            for (iSum = 0; iSum < _Tmp_Hand_Sleep_Stages2.Count; iSum++)
                            {
                                if (_Tmp_Hand_Sleep_Stages2[iSum] >= 0 && _Tmp_Hand_Sleep_Stages2[iSum] <= 3)
                                {
                                    _Tmp_Hand_Sleep_Stages2[iSum] = 4;
                                }
                            }
                            _Hand_Sleep_Stages.AddRange(_Tmp_Hand_Sleep_Stages2);

                            _Tmp_Hand_Sleep_Stages.RemoveRange(0, ThisCount);

                        }
                        else
                        {
                            //ThisCount = -1:无AWAKE下标，长度为0
                            //ThisCount > 180:存在AWAKE下标，起始长度可能为0，长度 > 180，起始值为AWAKE状态
                            //ThisCount = 0 && longColList.Count> 180:无AWAKE下标，长度 > 180，起始值非AWAKE状态
                            if (ThisCount == -1 || ThisCount == 0)
                            {
                                // When no awake step remains, the whole remainder is measured
                                // instead. A remainder of 0 steps, left by the all-awake branch
                                // above, reaches the short branch and appends an empty range.
                                ThisCount = _Tmp_Hand_Sleep_Stages.Count();
                            }
                            // Runs longer than 180 steps are copied unchanged, whether they end at
                            // an awake step or at the end of the list. A trailing run of 180 steps
                            // or fewer is relabelled like a bounded one.
                            if (ThisCount > 180)
                            {
                                _Hand_Sleep_Stages.AddRange(_Tmp_Hand_Sleep_Stages.GetRange(0, ThisCount));
                                _Tmp_Hand_Sleep_Stages.RemoveRange(0, ThisCount);
                            }
                            else
                            {
                                //先保证每段睡眠至少30分钟

                                _Tmp_Hand_Sleep_Stages2 = _Tmp_Hand_Sleep_Stages.GetRange(0, ThisCount);
                                for (iSum = 0; iSum < _Tmp_Hand_Sleep_Stages2.Count; iSum++)
                                {
                                    if (_Tmp_Hand_Sleep_Stages2[iSum] >= 0 && _Tmp_Hand_Sleep_Stages2[iSum] <= 3)
                                    {
                                        _Tmp_Hand_Sleep_Stages2[iSum] = 4;
                                    }
                                }
                                _Hand_Sleep_Stages.AddRange(_Tmp_Hand_Sleep_Stages2);
                                _Tmp_Hand_Sleep_Stages.RemoveRange(0, ThisCount);
                            }
                        }
                    } while (_Tmp_Hand_Sleep_Stages.Count > 0);
                }
                catch
                {
                    // Any exception inside the awake pass restores the stages exactly as they were
                    // expanded from period_json.
                    _Hand_Sleep_Stages.Clear();
                    _Hand_Sleep_Stages.AddRange(tmp_list);
                }

                #endregion

                #region 插值循环计算睡眠分期

                iv = 0; ik = 0;
                List<int> tmp_system_list = new List<int>();


                // This block replaces _Hand_Sleep_Stages with stages derived from the heart
                // series, one run at a time. The awake-adjusted stages are used only to mark which
                // steps are not heart steps.
                if (falg)
                {
                    // UseTwolist holds the curve for the current heart run. Its two_index_list
                    // entries are positions into two_wave_list.
                    TwoList UseTwolist = new TwoList();
                    List<List<int>> list_2longCol = new List<List<int>>();

                    //修整Z-score心率
                    int i0N = 0;
                    // Leading heart values that are 0 or negative are overwritten with the first
                    // positive one, so 0,0,72,70 becomes 72,72,72,70. With no positive value, i0N
                    // is -1 and nothing changes.
                    i0N = _lst_Hand_Complex_All.FindIndex(x => x > 0);//排除为空情况
                    for (iv = 0; iv < i0N; iv++)
                    {
                        _lst_Hand_Complex_All[iv] = _lst_Hand_Complex_All[i0N];
                    }

                    //修饰代付修改标记为整型,并给出标签便于分析
                    //-3 :未确认，前置标记
                    //-2 :  2 :深睡OR清醒
                    //-1 ：N/A :离床OR不活动
                    for (iv = 0; iv < sumB; iv++)
                    {
                        // Steps whose stage is -1, 4 or 5 get a negative marker in place of their
                        // heart value, while all other steps keep the heart value. Only the first
                        // sumB steps are examined.
                        int intA = _Hand_Sleep_Stages[iv];
                        switch (intA)
                        {
                            case -1:
                                _lst_Hand_Complex_All[iv] = -3;
                                break;
                            case 4:
                                _lst_Hand_Complex_All[iv] = -1;
                                break;
                            case 5:
                                _lst_Hand_Complex_All[iv] = -2;
                                break;
                            default:
                                break;
                        }
                    }

                    int count_1 = 0;
                    int count_2 = 0;
                    //以列方式切分数据
                    do
                    {
                        // Each pass cuts one run off the front of the list. A list that starts
                        // with a positive value gives a run up to, but not including, the first
                        // negative entry, so zeros stay inside it. Otherwise the run is every
                        // leading entry that is not positive. Example: 70,71,-1,-1,72 splits into
                        // [70,71], [-1,-1] and [72].
                        count_1 = _lst_Hand_Complex_All.FindIndex(x => x > 0);//可以排除起始值是负数的情况，不可排除0这个值
                        if (count_1 == 0)
                        {
                            count_2 = _lst_Hand_Complex_All.FindIndex(x => x < 0);//可以包含起始值是负数的情况,有可能无法找到比起始值是负数的情况，此时=-1
                            if (count_2 == -1)
                            {
                                list_2longCol.Add(_lst_Hand_Complex_All.GetRange(0, _lst_Hand_Complex_All.Count));
                                _lst_Hand_Complex_All.RemoveRange(0, _lst_Hand_Complex_All.Count);
                            }
                            else
                            {
                                list_2longCol.Add(_lst_Hand_Complex_All.GetRange(0, count_2));
                                _lst_Hand_Complex_All.RemoveRange(0, count_2);
                            }
                        }
                        else if (count_1 == -1)//值都为负数
                        {
                            // No positive value remains, so the rest of the list forms one final
                            // run.
                            list_2longCol.Add(_lst_Hand_Complex_All.GetRange(0, _lst_Hand_Complex_All.Count));
                            _lst_Hand_Complex_All.RemoveRange(0, _lst_Hand_Complex_All.Count);
                        }
                        else
                        {
                            list_2longCol.Add(_lst_Hand_Complex_All.GetRange(0, count_1));
                            _lst_Hand_Complex_All.RemoveRange(0, count_1);
                        }
                    } while (_lst_Hand_Complex_All.Count > 0);








                    //转移整理后标志过后的手环睡眠分期结果变量
                    List<int> TimeOut_Hand_Slet = new List<int>();
                    int colLongnth = 0;

                    // Each run appends to TimeOut_Hand_Slet in run order, so the new stage list
                    // follows the same step order as the heart series.
                    for (iv = 0; iv < list_2longCol.Count; iv++)
                    {
                        colLongnth = list_2longCol[iv].Count;
                        // A run whose first entry is negative is mapped back to stages: -1 to 4
                        // and -2 to 5. Both -3 and any other value, including a zero inside the
                        // run, become -1.
                        if (list_2longCol[iv][0] < 0)
                        {
                            for (ik = 0; ik < colLongnth; ik++)
                            {
                                //理想状态下，-3需要删减
                                switch (list_2longCol[iv][ik])
                                {
                                    //原始数据状态值
                                    //Awake=4
                                    //Light sleep=2
                                    //Deep sleep=3
                                    //Not Worn=5
                                    case -1:
                                        TimeOut_Hand_Slet.Add(4);//N/A 离床OR不活动
                                        break;
                                    case -2:
                                        TimeOut_Hand_Slet.Add(5);//深睡OR清醒
                                        break;
                                    case -3:
                                        TimeOut_Hand_Slet.Add(-1);//未确认
                                        break;
                                    default:
                                        TimeOut_Hand_Slet.Add(-1);//未确认
                                        break;
                                }

                            }
                        }
                        else
                        {
                            //以10S为单位赋值心率值

                            if (colLongnth > 0 && colLongnth < 60)
                            {
                                // Heart runs shorter than 60 steps (10 minutes) are not analysed;
                                // every step of such a run becomes 4.
                                for (ik = 0; ik < colLongnth; ik++)
                                {

                                    TimeOut_Hand_Slet.Add(4);
                                }
                            }
                            else
                            {

                                // Runs of 60 to 179 steps are passed whole to Rwave.WList with
                                // their own length. Longer runs are passed with 180 as the length
                                // argument.
                                if (colLongnth >= 60 && colLongnth < 180)
                                {
                                    UseTwolist = Rwave.WList(list_2longCol[iv], colLongnth);
                                }
                                else
                                {
                                    UseTwolist = Rwave.WList(list_2longCol[iv], 180);
                                }

                                string strA22 = string.Join(",", UseTwolist.two_wave_list.ToArray());//分析Z-score值的分段补偿值


                                int num0 = 0, num1_0 = 0;
                                double a00 = 0.0, b00 = 0.0;
                                double c00 = 0.0;
                                double d00 = 0.0;
                                double r_max = 0.0, r_min = 0.0;
                                double num0_1 = 0.0, num1_1 = 0.0;

                                int interval_110s = 30;//睡眠初始阶段的以哪个下标为起始的十秒级别的长度，下标值加1
                                int count_lightsleep = 0;
                                double limit_range = 0.0;
                                double limit_rang_2 = 0.0;
                                int num0_2 = 0;
                                //因为二阶曲线不可能找到两个点，满足以下几种条件，所以不用界定两个点之间的关系
                                //Z-SCORE G3101 心率数字化，计算睡眠分期
                                for (ik = 0; ik < UseTwolist.two_index_list.Count - 1; ik++)
                                {
                                    // Each pair of consecutive two_index_list entries bounds one
                                    // segment of two_wave_list, with num0 and num1_0 as its start
                                    // and end positions. The first segment's start is moved one
                                    // step on before its value is read. With fewer than two index
                                    // entries this loop does not run, and the run contributes only
                                    // the single 1 added after it.
                                    num0 = UseTwolist.two_index_list[ik];

                                    num1_0 = UseTwolist.two_index_list[ik + 1];
                                    if (ik == 0)
                                    {
                                        num0 = num0 + 1;
                                    }

                                    a00 = UseTwolist.two_wave_list[num0];
                                    b00 = UseTwolist.two_wave_list[num1_0];

                                    // r_max and r_min are the larger and smaller of the segment's
                                    // two end values, whichever end is the higher one.
                                    if (a00 >= b00)
                                    {
                                        r_max = a00;
                                        r_min = b00;
                                    }
                                    else
                                    {
                                        r_max = b00;
                                        r_min = a00;
                                    }

                                   num0_2 = num1_0 - num0;

                                    // The margins depend on segment length in steps. Under 120,
                                    // the upper margin is 0.2 and the lower 0. Over 240, both are
                                    // 0.15. From 120 to 240, both are 0.20.
                                    if (num0_2 < 120)
                                    {
                                        limit_range = 0.2;
                                        limit_rang_2 = 0;
                                    }
                                    else if (num0_2 > 240)
                                    {
                                        limit_range = 0.15;
                                        limit_rang_2 = 0.15;
                                    }
                                    else
                                    {
                                        limit_range = 0.20;
                                        limit_rang_2 = 0.20;

                                    }

                                    // num0_1 is the upper threshold and num1_1 the lower. Example:
                                    // ends at 1.0 and −1.0 over 150 steps give a range of 2, so
                                    // num0_1 = 1 − 0.4 = 0.6 and num1_1 = −1 + 0.4 = −0.6. A value
                                    // strictly between them is stage 1, a value at or below −0.6
                                    // may become 0, and a value at or above 0.6 may become 3.
                                    num0_1 = r_max - (r_max - r_min) * limit_range;
                                    num1_1 = r_min + (r_max - r_min) * limit_rang_2;

                                    // The first segment emits num1_0 entries, one for each index
                                    // from 0 to num1_0 − 1. It starts with interval_110s entries
                                    // of 2, which is normally 30 entries (five minutes). A first
                                    // index below 30 shortens that lead to num1_0 entries.
                                    if (ik == 0)
                                    {
                                        if (num1_0 < 30)
                                        {
                                            interval_110s = num1_0;
                                        }

                                        // On a rising first segment, every step after the lead is
                                        // written as 1.
                                        if (a00 < b00)
                                        {
                                            for (int i8 = 0; i8 < interval_110s; i8++)
                                            {
                                                TimeOut_Hand_Slet.Add(2);
                                            }

                                            for (int i8 = interval_110s; i8 < num1_0; i8++)
                                            {
                                                TimeOut_Hand_Slet.Add(1);
                                                count_lightsleep = count_lightsleep + 1;
                                            }
                                        }
                                        else
                                        {
                                            for (int i8 = 0; i8 < interval_110s; i8++)
                                            {
                                                TimeOut_Hand_Slet.Add(2);
                                            }

                                            // On a falling first segment, each step after the lead
                                            // is placed by the thresholds. The lower band gives 1
                                            // until count_lightsleep reaches 30, and 0 after that.
                                            // The middle and upper bands give 1.
                                            for (int i8 = interval_110s; i8 < num1_0; i8++)
                                            {
                                                if (UseTwolist.two_wave_list[i8] < num0_1 && UseTwolist.two_wave_list[i8] > num1_1)
                                                {
                                                    TimeOut_Hand_Slet.Add(1);
                                                    count_lightsleep = count_lightsleep + 1;
                                                }
                                                else if (UseTwolist.two_wave_list[i8] <= num1_1)
                                                {
                                                    //由Z-score的界定范围可知一种极端情况下
                                                    if (count_lightsleep < 30)
                                                    {
                                                        TimeOut_Hand_Slet.Add(1);
                                                        count_lightsleep = count_lightsleep + 1;
                                                    }
                                                    else
                                                    {
                                                        TimeOut_Hand_Slet.Add(0);
                                                    }

                                                }
                                                else
                                                {
                                                    //由Z-score的界定范围可知一种极端情况下
                                                    TimeOut_Hand_Slet.Add(1);
                                                    count_lightsleep = count_lightsleep + 1;
                                                }


                                            }
                                        }

                                    }
                                    else
                                    {


                                        // Later segments emit num1_0 − num0 entries. If the first
                                        // segment shortened the lead, 2s continue here until
                                        // interval_110s reaches 30, so the lead totals 30 entries
                                        // whenever the run is long enough.
                                        for (int i8 = num0; i8 < num1_0; i8++)
                                        {
                                            if (interval_110s < 30)
                                            {
                                                TimeOut_Hand_Slet.Add(2);
                                                interval_110s = interval_110s + 1;
                                            }
                                            else
                                            {
                                                // The middle band is written as 1 and leaves
                                                // count_lightsleep unchanged.
                                                if (UseTwolist.two_wave_list[i8] < num0_1 && UseTwolist.two_wave_list[i8] > num1_1)
                                                {
                                                    TimeOut_Hand_Slet.Add(1);
                                                }
                                                else if (UseTwolist.two_wave_list[i8] <= num1_1)
                                                {
                                                    // On the last segment, a falling curve keeps low
                                                    // values at 1. Everywhere else, low values become 1
                                                    // while count_lightsleep is under 30 and 0
                                                    // afterwards.
                                                    if (ik == UseTwolist.two_index_list.Count - 2 && a00 > b00)
                                                    {
                                                        TimeOut_Hand_Slet.Add(1);

                                                    }
                                                    else
                                                    {
                                                        //由Z-score的界定范围可知一种极端情况下
                                                        if (count_lightsleep < 30)
                                                        {
                                                            TimeOut_Hand_Slet.Add(1);
                                                            count_lightsleep = count_lightsleep + 1;
                                                        }
                                                        else
                                                        {
                                                            TimeOut_Hand_Slet.Add(0);
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // High values stay 1 on the second segment when it
                                                    // falls, and on the last segment when it rises.
                                                    // Otherwise they become 1 while count_lightsleep is
                                                    // under 30 and 3 afterwards. count_lightsleep starts
                                                    // at 0 for each heart run and rises only in the
                                                    // branches that increment it.
                                                    if (ik == 1 && a00 > b00)
                                                    {
                                                        TimeOut_Hand_Slet.Add(1);
                                                    }
                                                    else if (ik == UseTwolist.two_index_list.Count - 2 && a00 < b00)
                                                    {
                                                        TimeOut_Hand_Slet.Add(1);
                                                    }
                                                    else
                                                    {
                                                        //由Z-score的界定范围可知一种极端情况下
                                                        if (count_lightsleep < 30)
                                                        {
                                                            TimeOut_Hand_Slet.Add(1);
                                                            count_lightsleep = count_lightsleep + 1;
                                                        }
                                                        else
                                                        {
                                                            TimeOut_Hand_Slet.Add(3);
                                                        }

                                                    }
                                                }

                                            }
                                        }

                                    }


                                }
                                //仍有最后一个点没有一个比较的情况
                                TimeOut_Hand_Slet.Add(1);

                            }

                        }
                    }

                    //睡眠分期置入类公共变量
                    _Hand_Sleep_Stages.Clear();
                    // The derived stages replace _Hand_Sleep_Stages, which the smoothing passes
                    // below read as their input.
                    _Hand_Sleep_Stages.AddRange(TimeOut_Hand_Slet);//chec
                }

                #endregion

                iv = 0; ik = 0;

                #region 手环10S睡眠分期补充，re 0等于wake,2=浅睡眠,3=深睡眠

                //对原始数据做修正，修正后的值为 tmp_system_list

                //将2:浅睡眠修饰为1，使得跟3：深睡眠一个可以原样赋值，一个有条件赋值
                //若是插值结果返回-1只能手环值说话
                //整理原始数据成为90分钟为界限分割的结果

                //整理原始数据成为决定水平增减段，输出格式为10S

                List<int> tmp_longlat_old1 = new List<int>();

                // The first smoothing pass walks tmp_longlat_old1 run by run from the front and
                // writes its result to tmp_system_list.
                tmp_longlat_old1.AddRange(_Hand_Sleep_Stages);

                int Sleep_Stages_Now = 0;// Sleep_Stages_Now:现有值
                int previous_value = 0;// previous_value : 替换项，用以存储临时值
                int Sleep_Stages_Next = 0;// Sleep_Stages_Next ：下一值
                iv = 0;
                int num1 = 0;// num1 : 求值差
                int num2 = 0;//num2 : 求值差
                int num3 = 0;//num1 : 求值差
                int num4 = 0;//num4 : 填充值
                int num5 = 0;// get index
                int num6 = 0;// get index

                // 10 does not occur among the stage values produced above, so it works as an end
                // marker. Every run before it ends at a differing value, which FindIndex for a
                // different value can always locate. Meeting it as the current value ends the
                // loop.
                tmp_longlat_old1.Add(10);//针对List添加一个10，方便计数

                do
                {
                    Sleep_Stages_Now = tmp_longlat_old1[0];
                    if (Sleep_Stages_Now == 10)
                    {
                        tmp_longlat_old1.Clear();
                    }
                    else
                    {
                        // The condition is true for 2, for -1 and for values of 4 and above, whose
                        // runs are copied unchanged at any length. Runs of 0, 1 and 3 go to the
                        // pending branch. num5 is 0 here, so num1 is the length of the current
                        // run.
                        if (!(Sleep_Stages_Now < 4 && Sleep_Stages_Now != 2) || Sleep_Stages_Now < 0)
                        {

                            num5 = tmp_longlat_old1.FindIndex(x => x == Sleep_Stages_Now);
                            num6 = tmp_longlat_old1.FindIndex(x => x != Sleep_Stages_Now);
                            num1 = num6 - num5;
                            tmp_system_list.AddRange(tmp_longlat_old1.GetRange(0, num1));
                            tmp_longlat_old1.RemoveRange(0, num1);
                            // previous_value, num3 and num4 remember the value, the length and the
                            // fill of the run just written, so that the next pending run can
                            // compare against them.
                            previous_value = Sleep_Stages_Now;
                            num3 = num1;
                            num4 = Sleep_Stages_Now;

                        }
                        else //待定阶段
                        {
                            num5 = tmp_longlat_old1.FindIndex(x => x == Sleep_Stages_Now);
                            num6 = tmp_longlat_old1.FindIndex(x => x != Sleep_Stages_Now);
                            num1 = num6 - num5;
                            // A pending run shorter than 30 steps (five minutes) is removed and
                            // refilled with a value chosen from its neighbours. num2 is the length
                            // of the following run, or -1 when the following value is the end
                            // marker.
                            if (num1 < 30)//以30个值(十秒)给出定义，最小定义，不可超过30分钟
                            {
                                tmp_longlat_old1.RemoveRange(0, num1);
                                Sleep_Stages_Next = tmp_longlat_old1[0];//获取移除过后的下一个值
                                num5 = tmp_longlat_old1.FindIndex(x => x == Sleep_Stages_Next);
                                num6 = tmp_longlat_old1.FindIndex(x => x != Sleep_Stages_Next);
                                num2 = num6 - num5;

                                // When the same value lies on both sides, the short run takes that
                                // value if either neighbouring run is longer than 30 steps;
                                // otherwise it takes the last fill value in num4. Example: 3 ×40,
                                // 1 ×10, 3 ×50 turns the 1s into 3s.
                                if (previous_value == Sleep_Stages_Next)
                                {
                                    if (num3 > 30 || num2 > 30)
                                    {
                                        num4 = previous_value;
                                        for (iv = 0; iv < num1; iv++)
                                        {
                                            tmp_system_list.Add(num4);
                                        }
                                    }
                                    else
                                    {
                                        for (iv = 0; iv < num1; iv++)
                                        {
                                            tmp_system_list.Add(num4);
                                        }
                                    }
                                }
                                else
                                {
                                    // A short 1 or 2 keeps its own value when it follows a 3 run,
                                    // or when it follows a 0 run and precedes a 3 run. Any other
                                    // short run takes the value of the longer neighbouring run, or
                                    // its own value on a tie. Example: 0 ×40, 3 ×10, 1 ×20 gives 0
                                    // ×50 followed by 1 ×20.
                                    if (previous_value == 3 && (Sleep_Stages_Now == 1 || Sleep_Stages_Now == 2))
                                    {
                                        num4 = Sleep_Stages_Now;
                                    }
                                    else if (previous_value == 0 && Sleep_Stages_Next == 3 && (Sleep_Stages_Now == 1 || Sleep_Stages_Now == 2))
                                    {
                                        num4 = Sleep_Stages_Now;
                                    }
                                    else
                                    {
                                        num4 = num3 > num2 ? previous_value : (num3 < num2 ? Sleep_Stages_Next : Sleep_Stages_Now);
                                    }


                                    for (iv = 0; iv < num1; iv++)
                                    {
                                        tmp_system_list.Add(num4);
                                    }
                                }
                            }
                            else//正常插入
                            {
                                tmp_system_list.AddRange(tmp_longlat_old1.GetRange(0, num1));
                                tmp_longlat_old1.RemoveRange(0, num1);
                            }
                            // previous_value records the run's own value, not the fill it
                            // received. The next run therefore compares against the original
                            // neighbour, as in the 3-then-1 case of the example above.
                            previous_value = Sleep_Stages_Now;
                            num3 = num1;

                        }
                    }
                } while (tmp_longlat_old1.Count > 0);

                // The second pass reads the output of the first pass, again ending with the 10 end
                // marker.
                tmp_longlat_old1.AddRange(tmp_system_list);
                tmp_longlat_old1.Add(10);//结束项
                tmp_system_list.Clear();//为本段代码残余数据清除

                do
                {
                    Sleep_Stages_Now = tmp_longlat_old1[0];
                    if (Sleep_Stages_Now == 10)
                    {
                        tmp_longlat_old1.Clear();
                    }
                    else
                    {
                        //过滤掉不需要体动修正数据，直接给出无需修正体动状态值，撤去给出的结束值10
                        num5 = tmp_longlat_old1.FindIndex(x => x == 2);
                        // num5 is the start of the next run of 2. Everything before it is copied
                        // as it is. The run of 2 then takes the last written value when that value
                        // is 0 or 1, and is kept as 2 otherwise, including when nothing has been
                        // written yet. Example: 1,1,2,2,2,3 becomes 1,1,1,1,1,3, while 4,2,2 stays
                        // as it is.
                        if (num5 != -1)
                        {
                            tmp_system_list.AddRange(tmp_longlat_old1.GetRange(0, num5));
                            tmp_longlat_old1.RemoveRange(0, num5);
                            // The end marker closes every run of 2, so num6 is the length of that
                            // run.
                            num6 = tmp_longlat_old1.FindIndex(x => x != 2);
                            previous_value = tmp_system_list.Count > 0 ? tmp_system_list[tmp_system_list.Count - 1] : 2;

                            if (previous_value == 0 || previous_value == 1)
                            {
                                for (iv = 0; iv < num6; iv++)
                                {
                                    tmp_system_list.Add(previous_value);
                                }
                                tmp_longlat_old1.RemoveRange(0, num6);
                            }
                            else
                            {
                                tmp_system_list.AddRange(tmp_longlat_old1.GetRange(0, num6));
                                tmp_longlat_old1.RemoveRange(0, num6);
                            }



                        }
                        else
                        {
                            //无须插值的区间无法找到的情况，撤去结束值10
                            tmp_system_list.AddRange(tmp_longlat_old1.GetRange(0, tmp_longlat_old1.Count - 1));
                            tmp_longlat_old1.Clear();
                        }
                    }
                } while (tmp_longlat_old1.Count > 0);

                #endregion

                #region 求目前手表的睡眠分期和制式的匹配问题


                if (falg)
                {
                    // The smoothed list is cut to ts1 steps, the report duration, so any steps
                    // beyond end_time − start_time are dropped from the tail. A shorter list is
                    // kept as it is.
                    if (tmp_system_list.Count > ts1)
                    {
                        List<int> tmp_cut_list = new List<int>();
                        tmp_cut_list.AddRange(tmp_system_list);
                        tmp_system_list.Clear();
                        tmp_system_list.AddRange(tmp_cut_list.GetRange(0, ts1));
                    }

                }
                else
                {
                    // On this path the expanded stages are taken directly and cut to ts1 in the
                    // same way.
                    if (_Hand_Sleep_Stages.Count > ts1)
                    {
                        tmp_system_list.AddRange(_Hand_Sleep_Stages.GetRange(0, ts1));
                    }
                    else
                    {
                        tmp_system_list.AddRange(_Hand_Sleep_Stages);
                    }
                }

                string strA2 = string.Join(",", tmp_system_list.ToArray());//最终睡眠分期状态


                #endregion






                #region 睡眠分期和心率字符串依据十秒数据，转换成JSON格式，唯体动由于颗粒度比较大没做10S间距的值设置，而是用记录法记录状态值


                // The 10 end marker closes the last stage segment in the output loop below and
                // adds nothing to the heart strings.
                tmp_system_list.Add(10);

                int long_Now;
                TimeSpan time_point = new TimeSpan();
                List<StatusData1> list_statusData11 = new List<StatusData1>();
                StatusData1 sd1 = new StatusData1();
                List<TimeSpan> time_sp = new List<TimeSpan>();


                // The first segment opens at basetimespan with the first stage. Each later change
                // of value closes the open segment and opens the next one.
                long_Now = tmp_system_list[0];//当前值
                time_point = basetimespan;//这个起始值非常关键时间
                sd1.status = long_Now;
                time_sp.Add(time_point);


                string str_heart_time = "";
                string str_heart_points = "";

                _Bed_lst_hr_all.Clear();
                // heart_points is read as text. The part after the first ';' is split on ',', and
                // every value after the first one is parsed as a double into _Bed_lst_hr_all,
                // which is rebuilt here.
                var heartValues = vMattressReportBase.heart_points.Split(';')[1].Split(',').ToList();
                for (iv = 1; iv < heartValues.Count(); iv++)
                {
                    _Bed_lst_hr_all.Add(Convert.ToDouble(heartValues[iv]));
                }


                //若心率出现空缺，则用前一个心率填充
                if (_Bed_lst_hr_all.Count < (tmp_system_list.Count - 1) * 10)
                {
                    // Heart values are padded with the last one until there are ten per stage
                    // step, not counting the end marker; 2880 steps need 28,800 values. An empty
                    // heart list throws here, which ends the method through the outer catch.
                    double double_alldrop = _Bed_lst_hr_all[_Bed_lst_hr_all.Count - 1];//缺口数据
                    int ifill = (tmp_system_list.Count - 1) * 10 - _Bed_lst_hr_all.Count;//缺口数量
                    for (iv = 0; iv < ifill; iv++)
                    {
                        _Bed_lst_hr_all.Add(double_alldrop);
                    }
                }

                List<StatusData2> list_statusData22 = new List<StatusData2>();
                StatusData2 sdx = new StatusData2();
                time_point = basetimespan;
                // Movement levels are read one per 10 s step, starting at basetimespan. The time
                // advances before each check, so until the first point is recorded, index k sits
                // at basetimespan + 10 s × (k + 1).
                for (iv = 0; iv < _lst_Hand_BM_State_Level.Count; iv++)
                {
                    time_point = time_point + TimeSpan.Parse("00:00:10");
                    if (_lst_Hand_BM_State_Level[iv] > 1)//不存在的值为0，大于1说明是为体动状态，因为体动记录的状态大多为1，少量为2
                    {
                        // Midnight wrapping happens only when a point is recorded, and time then
                        // carries on from the wrapped value.
                        if (time_point >= timespan_nextday)
                        {
                            time_point = time_point - timespan_nextday;
                        }
                        sdx = new StatusData2();
                        sdx.status = _lst_Hand_BM_State_Level[iv];
                        sdx.time = time_point;
                        list_statusData22.Add(sdx);
                        // After a recorded point, the time advances 50 s and six more indices are
                        // skipped. For example, a level of 2 at index 3 is recorded at
                        // basetimespan + 40 s, and index 10 is checked next, at basetimespan + 100
                        // s.
                        time_point = time_point + TimeSpan.Parse("00:00:50");
                        iv = iv + 6;
                    }
                }


                HeartWarnStatusData hwsd1 = new HeartWarnStatusData();
                List<HeartWarnStatusData> list_xin_Status_Data22 = new List<HeartWarnStatusData>();

                List<TimeSpan> warnTime = new List<TimeSpan>();
                List<String> warnCounts = new List<string>();
                time_point = basetimespan;
                // Each heartWarnCounts entry covers one 10 s window from basetimespan, with both
                // ends wrapped past midnight. The entry is a comma-separated list of counts, and a
                // positive count at position ik becomes a warning with status ik + 1 and hrTimes
                // equal to that count. Example: "0,3" as the first entry gives status 2, hrTimes 3
                // and time [basetimespan, basetimespan + 10 s].
                for (iv = 0; iv < heartWarnCounts.Count; iv++)
                {
                    warnTime = new List<TimeSpan>();
                    if (time_point >= timespan_nextday)
                    {
                        time_point = time_point - timespan_nextday;
                    }
                    warnTime.Add(time_point);
                    time_point = time_point + TimeSpan.Parse("00:00:10");
                    if (time_point >= timespan_nextday)
                    {
                        time_point = time_point - timespan_nextday;
                    }
                    warnTime.Add(time_point);
                    warnCounts = heartWarnCounts[iv].Split(',').ToList();
                    for (ik = 0; ik < warnCounts.Count(); ik++)
                    {
                        if (Convert.ToInt32(warnCounts[ik]) > 0)
                        {
                            hwsd1 = new HeartWarnStatusData();
                            hwsd1.status = ik + 1;
                            hwsd1.hrTimes = Convert.ToInt32(warnCounts[ik]);
                            hwsd1.time = warnTime;
                            list_xin_Status_Data22.Add(hwsd1);

                        }
                    }


                }

                List<HeartWarnStatusData> list_bad_Status_Data1 = new List<HeartWarnStatusData>();
                List<HeartWarnStatusData> list_event_Status_Data2 = new List<HeartWarnStatusData>();
                // Status 1 and status 2 warnings are copied into their own lists so they can be
                // merged into runs.
                list_bad_Status_Data1.AddRange(list_xin_Status_Data22.Where(x => x.status == 1).ToList());
                list_event_Status_Data2.AddRange(list_xin_Status_Data22.Where(x => x.status == 2).ToList());

                // They are then removed, so they come back only as merged runs. All other statuses
                // stay as single 10 s windows.
                list_xin_Status_Data22.RemoveAll(x => x.status == 1 || x.status == 2);


                HeartWarnStatusData list_bad_Status_Data2 = new HeartWarnStatusData();
                TimeSpan runStart = TimeSpan.Parse("00:00:00");
                TimeSpan runEnd = TimeSpan.Parse("00:00:00");
                List<TimeSpan> aggr = new List<TimeSpan>();

                //状态化 状态处理
                if (list_bad_Status_Data1.Count >= 3)
                {
                    // This block runs only when there are three or more status-1 windows; fewer
                    // produce no status-1 warning at all. Windows whose starts are exactly 10 s
                    // apart form a run, and a run with a span of at least 30 s is added as one
                    // warning with hrTimes 1. Example: windows at 0, 10, 20 and 30 s give one
                    // warning [0 s, 40 s].
                    runStart = list_bad_Status_Data1[0].time[0];

                    for (ik = 0; ik < list_bad_Status_Data1.Count - 1; ik++)
                    {
                        if (list_bad_Status_Data1[ik + 1].time[0] - list_bad_Status_Data1[ik].time[0]
                            ==
                            TimeSpan.Parse("00:00:10"))
                        {
                            // runEnd becomes the end time of the latest adjacent window. A run made
                            // of a single window leaves runEnd where it was before.
                            runEnd = list_bad_Status_Data1[ik + 1].time[1];
                        }
                        else
                        {
                            // A gap closes the current run, which is kept only if it is long
                            // enough. The next run starts at the window after the gap.
                            if (runEnd - runStart >= TimeSpan.Parse("00:00:30"))
                            {
                                list_bad_Status_Data2 = new HeartWarnStatusData();
                                aggr = new List<TimeSpan>();
                                list_bad_Status_Data2.status = 1;
                                list_bad_Status_Data2.hrTimes = 1;
                                aggr.Add(runStart);
                                aggr.Add(runEnd);
                                list_bad_Status_Data2.time = aggr;
                                list_xin_Status_Data22.Add(list_bad_Status_Data2);
                            }
                            runStart = list_bad_Status_Data1[ik + 1].time[0];
                        }
                    }

                    // The last run has no gap after it, so its length is checked once more after
                    // the loop.
                    if (runEnd - runStart >= TimeSpan.Parse("00:00:30"))
                    {
                        list_bad_Status_Data2 = new HeartWarnStatusData();
                        aggr = new List<TimeSpan>();
                        list_bad_Status_Data2.status = 1;
                        list_bad_Status_Data2.hrTimes = 1;
                        aggr.Add(runStart);
                        aggr.Add(runEnd);
                        list_bad_Status_Data2.time = aggr;
                        list_xin_Status_Data22.Add(list_bad_Status_Data2);
                    }
                }

                if (list_event_Status_Data2.Count >= 3)
                {


                    // Status 2 is merged the same way, with runStart and runEnd reset first so
                    // that status-1 values do not carry over.
                    runStart = TimeSpan.Parse("00:00:00");
                    runEnd = TimeSpan.Parse("00:00:00");

                    runStart = list_event_Status_Data2[0].time[0];
                    for (ik = 0; ik < list_event_Status_Data2.Count - 1; ik++)
                    {
                        if (list_event_Status_Data2[ik + 1].time[0] - list_event_Status_Data2[ik].time[0] == TimeSpan.Parse("00:00:10"))
                        {
                            runEnd = list_event_Status_Data2[ik + 1].time[1];
                        }
                        else
                        {
                            if (runEnd - runStart >= TimeSpan.Parse("00:00:30"))
                            {
                                list_bad_Status_Data2 = new HeartWarnStatusData();
                                aggr = new List<TimeSpan>();
                                list_bad_Status_Data2.status = 2;
                                list_bad_Status_Data2.hrTimes = 1;
                                aggr.Add(runStart);
                                aggr.Add(runEnd);
                                list_bad_Status_Data2.time = aggr;
                                list_xin_Status_Data22.Add(list_bad_Status_Data2);
                            }
                            runStart = list_event_Status_Data2[ik + 1].time[0];
                        }
                    }

                    if (runEnd - runStart >= TimeSpan.Parse("00:00:30"))
                    {
                        list_bad_Status_Data2 = new HeartWarnStatusData();
                        aggr = new List<TimeSpan>();
                        list_bad_Status_Data2.status = 2;
                        list_bad_Status_Data2.hrTimes = 1;
                        aggr.Add(runStart);
                        aggr.Add(runEnd);
                        list_bad_Status_Data2.time = aggr;
                        list_xin_Status_Data22.Add(list_bad_Status_Data2);
                    }
                }


                //定义心率数值是否处于波动状态，若是，增加随机波动
                int beforenumber = 0;
                int hrValue = 0;
                Random rd_horizontal = new Random(); //用于补偿心率变动
                time_point = basetimespan;
                // The final loop walks every step including the end marker. For each stage step it
                // appends one clock time to str_heart_time and one value to str_heart_points, and
                // it builds the stage segments for period_json in the same pass.
                for (iv = 0; iv < tmp_system_list.Count; iv++)
                {
                    // The inner try covers only the string building. An exception there drops that
                    // step's strings, while the segment bookkeeping after it still runs.
                    try
                    {
                        if (tmp_system_list[iv] == 10)
                        {

                        }
                        else
                        {
                            // Times past midnight are wrapped for the heart time string only.
                            // time_point itself keeps counting.
                            if (time_point >= timespan_nextday)
                            {
                                str_heart_time = str_heart_time + (time_point - timespan_nextday).ToString() + ",";
                            }
                            else
                            {
                                str_heart_time = str_heart_time + (time_point).ToString() + ",";
                            }

                            // Stage -1 writes -1 and stage 5 writes 0 as the heart value. Stages 0
                            // to 4 read the heart value at the same step index from
                            // _Bed_lst_hr_all.
                            switch (tmp_system_list[iv])
                            {
                                case -1:
                                    str_heart_points = str_heart_points + "-1" + ","; //离床
                                    break;
                                case 0:
                                    if (iv == 0)
                                    {
                                        // The first step's heart value is written as read and
                                        // becomes the reference value for the next step.
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;

                                    }
                                    else
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        // Values over 120 or under 30 are replaced by 70 plus
                                        // their last digit, so 135 becomes 75 and 25 also becomes
                                        // 75.
                                        if (hrValue > 120)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue < 30)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }

                                        // A change of more than 5 from the last written value is
                                        // limited. Random.Next(3, 5) returns 3 or 4, so after 70 a
                                        // raw 80 is written as 73 or 74, and a raw 60 as 66 or 67.
                                        if (hrValue - beforenumber > 5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber + rd_horizontal.Next(3, 5);//心跳加快
                                        }
                                        else if (hrValue - beforenumber < -5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber - rd_horizontal.Next(3, 5);//心跳减慢
                                        }
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        // beforenumber holds the last written heart value. Steps
                                        // with stage -1 or 5 leave it unchanged, so the next heart
                                        // step is compared with the value written before them.
                                        beforenumber = hrValue;
                                    }


                                    break;
                                // Stages 1, 2, 3 and 4 below apply the same heart handling as
                                // stage 0.
                                case 1:
                                    if (iv == 0)
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;

                                    }
                                    else
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        if (hrValue > 120)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue < 30)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }

                                        if (hrValue - beforenumber > 5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber + rd_horizontal.Next(3, 5);//心跳加快
                                        }
                                        else if (hrValue - beforenumber < -5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber - rd_horizontal.Next(3, 5);//心跳减慢
                                        }
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;
                                    }


                                    break;
                                case 2:
                                    if (iv == 0)
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;

                                    }
                                    else
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        if (hrValue > 120)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue < 30)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }

                                        if (hrValue - beforenumber > 5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber + rd_horizontal.Next(3, 5);//心跳加快
                                        }
                                        else if (hrValue - beforenumber < -5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber - rd_horizontal.Next(3, 5);//心跳减慢
                                        }
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;
                                    }


                                    break;
                                case 3:
                                    if (iv == 0)
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;

                                    }
                                    else
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        if (hrValue > 120)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue < 30)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }

                                        if (hrValue - beforenumber > 5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber + rd_horizontal.Next(3, 5);//心跳加快
                                        }
                                        else if (hrValue - beforenumber < -5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber - rd_horizontal.Next(3, 5);//心跳减慢
                                        }
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;
                                    }


                                    break;
                                case 4:
                                    if (iv == 0)
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;

                                    }
                                    else
                                    {
                                        hrValue = Convert.ToInt32(_Bed_lst_hr_all[iv]);
                                        if (hrValue > 120)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue < 30)
                                        {
                                            hrValue = 70 + Convert.ToInt32(hrValue.ToString().Substring(hrValue.ToString().Length - 1, 1));
                                        }
                                        if (hrValue - beforenumber > 5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber + rd_horizontal.Next(3, 5);//心跳加快
                                        }
                                        else if (hrValue - beforenumber < -5)
                                        {
                                            rd_horizontal = new Random();
                                            hrValue = beforenumber - rd_horizontal.Next(3, 5);//心跳减慢
                                        }
                                        str_heart_points = str_heart_points + hrValue.ToString() + ",";
                                        beforenumber = hrValue;
                                    }

                                    break;
                                case 5:
                                    str_heart_points = str_heart_points + "0" + ","; //离床
                                    break;
                                case 10:
                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }



                    // When the value matches the open segment, the clock moves on 10 s. A new
                    // value closes the open segment at the current time, wrapped past midnight,
                    // and opens the next segment at that same time. Example: stages 2,2,1 then the
                    // end marker from 23:59:40 give {2, [23:59:40, 00:00:00]} and {1, [00:00:00,
                    // 00:00:10]}.
                    if (long_Now == tmp_system_list[iv])
                    {
                        time_point = time_point + TimeSpan.Parse("00:00:10");
                    }
                    else
                    {
                        if (time_point >= timespan_nextday)
                        {
                            time_point = time_point - timespan_nextday;
                        }
                        time_sp.Add(time_point);//记状态改变的时间点：过去的时间点不作为结束时间参照
                        sd1.time = time_sp;
                        list_statusData11.Add(sd1);

                        long_Now = tmp_system_list[iv];
                        sd1 = new StatusData1();
                        time_sp = new List<TimeSpan>(); //避免代入值时带入了上一次添加过的计时器数据
                        sd1.status = long_Now;
                        time_sp.Add(time_point);

                        // Reaching the end marker closes the last real segment and stops the loop,
                        // so a segment with status 10 is never added to list_statusData11.
                        if (long_Now == 10)
                        {
                            break;//10意味着结束
                        }

                        time_point = time_point + TimeSpan.Parse("00:00:10");
                    }


                }
                // Both strings end with a trailing comma at this point, and it is removed.
                if (str_heart_time.Length > 0)
                {
                    str_heart_time = str_heart_time.Substring(0, str_heart_time.Length - 1);
                    str_heart_points = str_heart_points.Substring(0, str_heart_points.Length - 1);
                }
                // The rebuilt report keeps the input's start and end times. Its cough, position,
                // breath warning and breath point fields are written as empty JSON arrays.
                Repaint_MattressReportBase.start_time = vMattressReportBase.start_time;
                Repaint_MattressReportBase.end_time = vMattressReportBase.end_time;
                Repaint_MattressReportBase.period_json = JsonConvert.SerializeObject(list_statusData11);
                Repaint_MattressReportBase.cough_json = "[]";
                Repaint_MattressReportBase.position_json = "[]";
                Repaint_MattressReportBase.move_points = JsonConvert.SerializeObject(list_statusData22);
                Repaint_MattressReportBase.breath_warn = "[]";
                Repaint_MattressReportBase.heart_warn = JsonConvert.SerializeObject(list_xin_Status_Data22);
                // heart_points is written as the comma-separated times, then a ';', then the
                // comma-separated values.
                Repaint_MattressReportBase.heart_points = str_heart_time + ";" + str_heart_points;
                Repaint_MattressReportBase.breath_points = "[]";
                string strA3 = string.Join(",", tmp_system_list.ToArray());
                #endregion


            }
            catch (Exception)
            {
            }


        }

        /// <summary>
        /// Returns a default DateTime when no value is given. Otherwise the count is added to the
        /// Unix epoch built below. That DateTime has Kind Unspecified, which ToLocalTime treats as
        /// UTC, so the result is converted to the machine's local zone; 86,400,000 ms gives one day
        /// after the epoch, shifted by the local offset.
        /// </summary>
        public static DateTime ConvertMillisecondsToDateTime(long? milliseconds)
        {
            if (!milliseconds.HasValue || !milliseconds.HasValue)
                return new DateTime();

            var dt = new DateTime(1970, 1, 1);

            dt = dt.AddMilliseconds(milliseconds.Value);
            return dt.ToLocalTime();
        }
    }
}
