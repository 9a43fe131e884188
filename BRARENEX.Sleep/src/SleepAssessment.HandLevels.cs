/*
 * Turns a stream of hand-movement samples into a movement level, and fatigue and heart-rate series
 * into a drowsiness level, writing both to the shared _return object. Hand_State thins new samples
 * into the rolling buffer _lst_Hand_BM_New. Once that buffer holds 120 values, Hand_Movements
 * scores it by splitting it into runs of equal values and counting them. GetDrowsiness_Level works
 * on its own, reading the newest window of the _Hand_lst_* series. Both keep their history in
 * class fields, so results depend on what earlier calls left there.
 */
using MathNet.Numerics.Statistics;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep
{
    /// <summary>
    /// 睡眠检测器
    /// </summary>
    public partial class SleepAssessment : SleepParameter
    {
        /// <summary>
        /// 睡眠质量改变时引发事件
        /// </summary>
        public event Sleep_Handle Sleep_Change_Event;

        /// <summary>
        /// 睡眠质量停止时引发事件
        /// </summary>
        public event Sleep_Handle_Stop Sleep_Stop_Event;

        #region Hand 翻身变化

        /// <summary>
        /// 处理Hand_Bm
        /// </summary>
        private void Hand_State()
        {
            //1.拆分
            List<double> Hand_Bm_new = new List<double>();
            // The copy is consumed by the loop below, so _Hand_lst_bm_new itself is never
            // shortened here.
            Hand_Bm_new.AddRange(_Hand_lst_bm_new);
            do
            {
                // Works in blocks of five, keeping only the first two values of each; 10 new
                // samples add 4 values to the buffer.
                _lst_Hand_BM_New.AddRange(Hand_Bm_new.GetRange(0, 2));
                Hand_Bm_new.RemoveRange(0, 5);
            }
            while (Hand_Bm_new.Count > 0);

            //2.计算
            if (_lst_Hand_BM_New.Count >= 120)
            {
                // The whole buffer is scored, which can be more than 120 values, but only the
                // oldest 120 are dropped afterwards. The copy is needed because Hand_Movements
                // appends to and empties the list it is given.
                List<double> lst_Hand_BM = new List<double>();
                lst_Hand_BM.AddRange(_lst_Hand_BM_New);
                lst_BM_State_Level.Add(Hand_Movements(lst_Hand_BM));
                _lst_Hand_BM_New.RemoveRange(0, 120);

                // currentIndex is a class field reused here as the loop counter. Each new level is
                // written six times into _lst_Hand_BM_State_Level.
                for (currentIndex = 0; currentIndex < 6; currentIndex++)
                {
                    _lst_Hand_BM_State_Level.Add(lst_BM_State_Level.Last());
                }
            }

            //3.返回
            if (lst_BM_State_Level.Count > 0)
            {
                // On calls that add no new level, the previous level is reported again.
                _return.Hand_Bm_Num = lst_BM_State_Level[lst_BM_State_Level.Count - 1];
            }
        }

        /// <summary>
        /// 翻身状态计算
        /// </summary>
        /// <param name="lst_Hand_BM"></param>
        /// <returns></returns>
        private int Hand_Movements(List<double> lst_Hand_BM = null)
        {
            #region 1.计算轻微翻身，大幅度翻身次数
            int HandBm_reslut = 0;
            //翻身结果统计
            int i_status = 0;
            double int_Hand_BM_Now = 0f;
            double _acttime = 0;
            int _start = 0;
            int _end = 0;
            List<HandData1> lstHandData = new List<HandData1>();
            HandData1 bm = new HandData1();

            // 处理动作，为统计末尾数据加一个状态
            lst_Hand_BM.Add(1000);

            //获取第一组数据状态
            int_Hand_BM_Now = lst_Hand_BM[0];

            // Splits the list into runs of equal consecutive values, each recorded as a value and
            // a length. The 1000 appended above ends the last real run, so FindIndex for a
            // different value still finds an index there. For example, 0,0,200,200,200,100 gives
            // the runs (0,2), (200,3) and (100,1).
            do
            {
                //若该数据只剩1个
                if (lst_Hand_BM.Count == 1)
                {
                    // Only the appended 1000 is left at this point. Clearing the list ends the
                    // loop without recording that value as a run.
                    lst_Hand_BM.Clear();
                    continue;
                }
                else
                {
                    // The current value always sits at the front of the list, so _start is 0 and
                    // the run length equals _end.
                    _start = lst_Hand_BM.FindIndex(x => x == int_Hand_BM_Now);
                    _end = lst_Hand_BM.FindIndex(x => x != int_Hand_BM_Now);
                    //执行时间  
                    _acttime = _end - _start;
                    bm = new HandData1();
                    bm.status = int_Hand_BM_Now;
                    bm.time = _acttime;
                    lstHandData.Add(bm);
                    lst_Hand_BM.RemoveRange(0, _end);
                    int_Hand_BM_Now = lst_Hand_BM[0];
                }
            }
            while (lst_Hand_BM.Count > 0);

            List<int> lst = new List<int>();

            // Runs of length 1 and values other than 0, 100 and 200 add nothing. A 200 run longer
            // than 20 fixes the result at 5 and stops the scan.
            for (i_status = 0; i_status < lstHandData.Count; i_status++)
            {
                //大幅度翻身次数 i_bm_big
                if (lstHandData[i_status].status == 200 && lstHandData[i_status].time > 20)
                {
                    HandBm_reslut = 5;
                    break;
                }
                if (lstHandData[i_status].status == 200 && lstHandData[i_status].time >= 2 && lstHandData[i_status].status == 200 && lstHandData[i_status].time <= 20)
                {
                    // Each 200 run of length 2 to 20 counts once, whatever its length.
                    lst.Add(200);
                }

                //轻微翻身次数 i_bm_little
                if (lstHandData[i_status].status == 100 && lstHandData[i_status].time > 20)
                {
                    // This does not break, so a later 200 run can still raise the result to 5.
                    // The level block below leaves 4 untouched.
                    HandBm_reslut = 4;
                }
                if (lstHandData[i_status].status == 100 && lstHandData[i_status].time >= 2 && lstHandData[i_status].status == 100 && lstHandData[i_status].time <= 20)
                {
                    lst.Add(100);
                }
                //轻微碰撞翻身次数 i_impact_little
                if (lstHandData[i_status].status == 0 && lstHandData[i_status].time >= 20 && lstHandData[i_status].status == 0 && lstHandData[i_status].time <= 40)
                {
                    // Runs of 0 add impact markers instead: lengths 20 to 40 give 1, and longer
                    // runs give 2.
                    lst.Add(1);
                }
                //大幅度碰撞翻身次数 i_impact_big
                if (lstHandData[i_status].status == 0 && lstHandData[i_status].time > 40)
                {
                    lst.Add(2);
                }
            }
            #endregion

            #region 计算长时间状态翻身等级
            // Results 4 and 5 set during the scan are kept. Otherwise the level comes from how
            // many 200 and 100 runs were counted.
            if (HandBm_reslut != 5 && HandBm_reslut != 4)
            {
                if (lst.Count == 0)
                {
                    HandBm_reslut = 1;
                }
                else
                {
                    int i_bm_big = 0;
                    int i_bm_little = 0;
                    int i_impact_little = 0;
                    int i_impact_big = 0;

                    int i_size = 0;

                    i_bm_big = lst.Count(x => x == 200);
                    i_bm_little = lst.Count(x => x == 100);
                    i_impact_little = lst.Count(x => x == 1);
                    i_impact_big = lst.Count(x => x == 2);

                    // Impact markers do not add to i_size. A buffer with only impact runs scores
                    // 1, the same as no counted runs.
                    i_size = i_bm_big + i_bm_little;
                    if (i_size == 0)
                    {
                        HandBm_reslut = 1;
                    }
                    else if (i_size <= 5)
                    {
                        // Between one and five counted movement runs gives 6, which is outside the
                        // 2-to-5 range used for more frequent movement.
                        HandBm_reslut = 6;
                    }
                    else
                    {
                        // When there are more than five runs, 200 runs winning or tying give 5 or
                        // 3, and 100 runs in the majority give 4 or 2. For example, four 200 runs
                        // and three 100 runs with no impacts give i_size 7 and level 3.
                        if (i_bm_big >= i_bm_little)
                        {
                            if (i_size > 10)
                            {
                                HandBm_reslut = 5;
                            }
                            else
                            {
                                // More than one short impact, or any long impact, raises the level
                                // to 5 instead of 3.
                                if (i_impact_little > 1 || i_impact_big > 0)
                                {
                                    HandBm_reslut = 5;
                                }
                                else
                                {
                                    HandBm_reslut = 3;
                                }
                            }
                        }
                        else
                        {
                            if (i_size > 10)
                            {
                                HandBm_reslut = 4;
                            }
                            else
                            {
                                if (i_impact_little > 1 || i_impact_big > 0)
                                {
                                    HandBm_reslut = 4;
                                }
                                else
                                {
                                    HandBm_reslut = 2;
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            return HandBm_reslut;
        }

        /// <summary>
        /// 计算疲劳值
        /// </summary>
        private void GetDrowsiness_Level()
        {
            // Runs only when both the depression and the mental-fatigue lists have just reached a
            // whole multiple of the window size.
            if (_Hand_lst_depression.Count % _Windows_Drowsiness_Num == 0 && _Hand_lst_mentalFatigue.Count % _Windows_Drowsiness_Num == 0)
            {
                int _lst_Drowsiness_resule = 0;
                // A -1 or 0 in the newest heart-rate window is recorded as -1, and the fatigue
                // scoring is skipped.
                if (_Hand_lst_hr_average.GetRange(_Hand_lst_hr_average.Count - _Windows_Drowsiness_Num, _Windows_Drowsiness_Num).Count(x => x == -1 || x == 0) > 0)
                {
                    _lst_Drowsiness.Add(-1);
                }
                else
                {
                    int _Num_lst_mentalFatigue = 0;

                    // At least two positive fatigue values are needed in the window. Otherwise the
                    // count stays 0 and the result is 0.
                    if (_Hand_lst_mentalFatigue.GetRange(_Hand_lst_mentalFatigue.Count - _Windows_Drowsiness_Num, _Windows_Drowsiness_Num).Count(x => x > 0) >= 2)
                    {
                        // Averages the fatigue and depression hit counts for the window, using
                        // integer division. For example, 4 and 3 hits give 7 / 2 = 3.
                        _Num_lst_mentalFatigue = (_Hand_lst_mentalFatigue.GetRange(_Hand_lst_mentalFatigue.Count - _Windows_Drowsiness_Num, _Windows_Drowsiness_Num).Count(x => x >= 1) + _Hand_lst_depression.GetRange(_Hand_lst_depression.Count - _Windows_Drowsiness_Num, _Windows_Drowsiness_Num).Count(x => x >= 1)) / 2;
                    }

                    //统计疲劳结果 数据越大越疲劳
                    if (_Num_lst_mentalFatigue > 0 && _Num_lst_mentalFatigue <= 2)
                    {
                        // Counts above 6 match no band and leave the result at 0.
                        _lst_Drowsiness_resule = 1;
                    }
                    else if (_Num_lst_mentalFatigue > 2 && _Num_lst_mentalFatigue <= 4)
                    {
                        _lst_Drowsiness_resule = 2;
                    }
                    else if (_Num_lst_mentalFatigue > 4 && _Num_lst_mentalFatigue <= 6)
                    {
                        _lst_Drowsiness_resule = 3;
                    }

                    // Only levels 2 and 3 are stored. Level 1 is recorded as 0, so a count of 3 is
                    // stored as 2.
                    switch (_lst_Drowsiness_resule)
                    {
                        case 2:
                        case 3:
                            _lst_Drowsiness.Add(_lst_Drowsiness_resule);
                            break;
                        default:
                            _lst_Drowsiness.Add(0);
                            break;
                    }
                }
                // Every branch above appends exactly one value, so Last() is the value for this
                // window.
                _return.Drowsiness_Level = _lst_Drowsiness.Last();
            }
        }
        #endregion
    }
}
