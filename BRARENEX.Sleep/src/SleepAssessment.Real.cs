using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep
{
    /// <summary>
    /// 实时分期: each call turns the data that AddData buffered into one 10-second step and
    /// writes it to _return.
    /// </summary>
    public partial class SleepAssessment : SleepParameter
    {
        #region 实时分期参数

        /// <summary>
        /// 床垫采样率: AddData takes 50 samples for each 10-second step
        /// </summary>
        private const int _Bed_Samples_Per_Second = 5;

        /// <summary>
        /// 静止多少步后入睡: 30 still steps (5 minutes) of wake before sleep, then 30 steps of N1
        /// </summary>
        private const int _Go_To_Sleep_Steps = 30;

        /// <summary>
        /// Heart rate against the baseline taken at sleep onset: 10% below is N3, at or above it
        /// (once N3 has been reached) is REM
        /// </summary>
        private const double _Deep_Hr_Ratio = 0.9;
        private const double _Rem_Hr_Ratio = 1.0;

        /// <summary>
        /// 窦性心动过速/过缓 heart-rate limits, and the shortest episode kept (3 steps, 30 s)
        /// </summary>
        private const double _Sinus_Tachycardia_Hr = 100;
        private const double _Sinus_Bradycardia_Hr = 50;
        private const int _Sinus_Min_Steps = 3;

        /// <summary>
        /// Starts of the movement, shake and cough runs still open at the end of the last step
        /// </summary>
        private TimeSpan _Body_Movement_Start;
        private TimeSpan _Shake_Start;
        private bool _Shake_With_Movement;
        private TimeSpan _Cough_Start;
        private TimeSpan _Cough_End;

        /// <summary>
        /// 入睡基线: heart rates of the still steps before sleep onset, and their mean at onset
        /// </summary>
        private List<double> _Still_Hr = new List<double>();
        private double _Sleep_Base_Hr = 0;

        #endregion

        /// <summary>
        /// 床垫实时分期: one step of 50 samples (5 Hz) of heart rate, breathing, movement and shake
        /// </summary>
        private void Bed_Real_CalculationData3()
        {
            int count = new[] { _Bed_lst_hr_temp.Count, _Bed_lst_br_temp.Count, _Bed_lst_bm_temp.Count, _Bed_lst_bs_temp.Count }.Min();
            Take_Step(_Bed_lst_hr_temp, _Bed_lst_hr, count);
            Take_Step(_Bed_lst_br_temp, _Bed_lst_br, count);
            Take_Step(_Bed_lst_bm_temp, _Bed_lst_bm, count);
            Take_Step(_Bed_lst_bs_temp, _Bed_lst_bs, count);

            TimeSpan stepStart = TimeSpan.FromSeconds(_Model_Time * 10);
            double hr = Valid_Mean(_Bed_lst_hr);
            double br = Valid_Mean(_Bed_lst_br);
            int bmSeconds = Active_Seconds(_Bed_lst_bm);
            int bsSeconds = Active_Seconds(_Bed_lst_bs);

            _Now_Sleep_Bed_Stages = Real_Sleep_Stage(hr, bmSeconds);
            _Bed_Sleep_Stages.Add(_Now_Sleep_Bed_Stages);

            _Bed_lst_hr_all.Add(hr);
            _Bed_lst_br_all.Add(br);
            _Bed_lst_bm_all.Add(bmSeconds);

            List<Bed_Body_Movement> movements = new List<Bed_Body_Movement>();
            List<Bed_Turn_Over> turns = new List<Bed_Turn_Over>();
            List<Bed_Cough> coughs = new List<Bed_Cough>();
            Bed_Movement_Events(stepStart, movements, turns, coughs);
            List<Bed_Sinus_Tachycardia> tachycardias = new List<Bed_Sinus_Tachycardia>();
            List<Bed_Sinus_Bradycardia> bradycardias = new List<Bed_Sinus_Bradycardia>();
            Bed_Sinus_Events(hr, stepStart, tachycardias, bradycardias);

            _return.ErrMessage = null;
            _return.Sleep_Stages = _Now_Sleep_Bed_Stages;
            _return.Bed_Real_Time_Complex = Math.Round(hr);
            _return.Bed_Br_Ave = br;
            _return.Bed_Bm_Num = bmSeconds;
            _return.Bed_Shake_Num = bsSeconds;
            _return.Bed_Hr_Trend = Trend(_Bed_lst_hr_all, 2, true);
            _return.Bed_Br_Trend = Trend(_Bed_lst_br_all, 1, true);
            _return.Bed_Bm_Trend = Trend(_Bed_lst_bm_all, 1, false);
            _return.Bed_Body_Movement = movements;
            _return.Bed_Turn_Over = turns;
            _return.Bed_Cough = coughs;
            _return.Bed_Sinus_Tachycardia = tachycardias;
            _return.Bed_Sinus_Bradycardia = bradycardias;

            _Model_Time++;
        }

        /// <summary>
        /// 心活环实时分期: one wristband batch (heart rate, 1 Hz movement, oxygen and the levels)
        /// </summary>
        private void Hand_Real_CalculationData3()
        {
            Take_Step(_Hand_lst_hr_Temp, _Hand_lst_hr, _Hand_lst_hr_Temp.Count);
            // Hand_State reads movement in groups of five seconds; a remainder waits for the next
            // step.
            Take_Step(_Hand_lst_bm_new_Temp, _Hand_lst_bm_new, _Hand_lst_bm_new_Temp.Count - _Hand_lst_bm_new_Temp.Count % 5);

            _return.Depression_Level = Last_Level(_Hand_lst_depression_Temp);
            _return.Fatigue_Level = Last_Level(_Hand_lst_mentalFatigue_Temp);
            _return.Anxiety_Level = Last_Level(_Hand_lst_Anxiety_Temp);
            _return.ZuKang_Level = Last_Level(_Hand_lst_ZuKangLevel_Temp);
            _return.State_Level = Last_Level(_Hand_lst_JijiLevel_Temp);
            _return.Emotional_Level = Last_Level(_Hand_lst_JinZhangLevel_Temp);
            _return.Brain_Activity_Level = Last_Level(_Hand_lst_CognitiveStress_Temp);
            _Hand_lst_depression.AddRange(_Hand_lst_depression_Temp);
            _Hand_lst_mentalFatigue.AddRange(_Hand_lst_mentalFatigue_Temp);
            // Lfn, oxygen and visual fatigue only gate the step in Get_Sleep_Stage; nothing reads
            // them further.
            _Hand_lstDataTemp.Clear();
            _Hand_lst_sao2_Temp.Clear();
            _Hand_lst_depression_Temp.Clear();
            _Hand_lst_visualFatigue_Temp.Clear();
            _Hand_lst_mentalFatigue_Temp.Clear();
            _Hand_lst_Anxiety_Temp.Clear();
            _Hand_lst_ZuKangLevel_Temp.Clear();
            _Hand_lst_JijiLevel_Temp.Clear();
            _Hand_lst_JinZhangLevel_Temp.Clear();
            _Hand_lst_CognitiveStress_Temp.Clear();

            double hr = Valid_Mean(_Hand_lst_hr);
            // -1 marks a step without heart rate, which GetDrowsiness_Level leaves unrated.
            _Hand_lst_hr_average.Add(hr > 0 ? hr : -1);
            if (_Hand_lst_bm_new.Count >= 5)
            {
                Hand_State();
            }
            GetDrowsiness_Level();

            int moveSeconds = _Hand_lst_bm_new.Count(x => x >= 100);
            _Now_Sleep_Bed_Stages = Real_Sleep_Stage(hr, moveSeconds);
            _Hand_Sleep_Stages.Add(_Now_Sleep_Bed_Stages);

            // 心率异常: samples of the step above the tachycardia and below the bradycardia limit,
            // read back by position (status 1 and 2) in Stop_Hand_CalculationData2.
            heartWarnCounts.Add(_Hand_lst_hr.Count(x => x > _Sinus_Tachycardia_Hr) + "," + _Hand_lst_hr.Count(x => x > 0 && x < _Sinus_Bradycardia_Hr));

            _return.ErrMessage = null;
            _return.Sleep_Stages = _Now_Sleep_Bed_Stages;
            _return.Hand_Real_Time_Complex = Math.Round(hr);

            _Model_Time++;
        }

        /// <summary>
        /// Stage of one step. No heart rate is 5 (离床/未佩戴); three seconds of movement or more
        /// is 4. Sleep starts after 30 still steps, whose mean heart rate becomes the baseline; its
        /// first 30 steps, and any later step with movement, are N1 (2). After that a heart rate
        /// 10% or more under the baseline is N3 (0), one at or over it is REM (3) once N3 has been
        /// reached, and the rest is N2 (1).
        /// </summary>
        private int Real_Sleep_Stage(double vHr, int vMoveSeconds)
        {
            // A restart that resumes in sleep goes on sleeping without a new onset, from the
            // heart rate it resumes with.
            if (_int_go_to_sleep_num == 0 && _Now_Sleep_Bed_Stages >= 0 && _Now_Sleep_Bed_Stages <= 3)
            {
                _int_go_to_sleep_num = _Go_To_Sleep_Steps * 2;
                _Sleep_Base_Hr = vHr;
            }
            if (vHr <= 0 || vMoveSeconds >= 3)
            {
                _int_go_to_sleep_num = 0;
                _Still_Hr.Clear();
                return vHr <= 0 ? 5 : 4;
            }
            if (_int_go_to_sleep_num < _Go_To_Sleep_Steps)
            {
                if (vMoveSeconds > 0)
                {
                    _int_go_to_sleep_num = 0;
                    _Still_Hr.Clear();
                    return 4;
                }
                _int_go_to_sleep_num++;
                _Still_Hr.Add(vHr);
                if (_int_go_to_sleep_num == _Go_To_Sleep_Steps)
                {
                    _Sleep_Base_Hr = _Still_Hr.Average();
                }
                return 4;
            }
            _int_go_to_sleep_num++;
            if (_int_go_to_sleep_num <= _Go_To_Sleep_Steps * 2 || vMoveSeconds > 0)
            {
                return 2;
            }
            if (vHr <= _Sleep_Base_Hr * _Deep_Hr_Ratio)
            {
                is_Deep_Sleep = true;
                return 0;
            }
            if (vHr >= _Sleep_Base_Hr * _Rem_Hr_Ratio && is_Deep_Sleep)
            {
                return 3;
            }
            return 1;
        }

        /// <summary>
        /// 体动, 翻身, 咳嗽 of the step, sample by sample; a run still open at the end of the step
        /// goes on into the next one. A movement run is level 2 above two seconds. A shake run of
        /// three seconds or more with movement is a turn (level 2 above five seconds); one of a
        /// second or less without movement is a cough, and coughs closer than two seconds make one
        /// episode.
        /// </summary>
        private void Bed_Movement_Events(TimeSpan vStepStart, List<Bed_Body_Movement> vMovements, List<Bed_Turn_Over> vTurns, List<Bed_Cough> vCoughs)
        {
            for (int i = 0; i < _Bed_lst_bm.Count; i++)
            {
                TimeSpan time = vStepStart + TimeSpan.FromSeconds(i / _Bed_Samples_Per_Second);
                bool moving = _Bed_lst_bm[i] > 0;
                bool shaking = _Bed_lst_bs[i] > 0;

                if (moving)
                {
                    if (!is_Start_Body_Movement)
                    {
                        is_Start_Body_Movement = true;
                        _Body_Movement_Start = time;
                        lngAllNum_Bm = 0;
                    }
                    lngAllNum_Bm++;
                }
                else if (is_Start_Body_Movement)
                {
                    is_Start_Body_Movement = false;
                    vMovements.Add(new Bed_Body_Movement
                    {
                        Body_Movement_Time = _Body_Movement_Start,
                        Body_Movement_Level = lngAllNum_Bm > 2 * _Bed_Samples_Per_Second ? 2 : 1
                    });
                }

                if (shaking)
                {
                    if (!is_Start_Turn_Over)
                    {
                        is_Start_Turn_Over = true;
                        _Shake_Start = time;
                        _Shake_With_Movement = false;
                        lngAllNum_Bs = 0;
                    }
                    lngAllNum_Bs++;
                    _Shake_With_Movement |= moving;
                }
                else if (is_Start_Turn_Over)
                {
                    is_Start_Turn_Over = false;
                    if (lngAllNum_Bs >= 3 * _Bed_Samples_Per_Second && _Shake_With_Movement)
                    {
                        vTurns.Add(new Bed_Turn_Over
                        {
                            Turn_Over_Time = _Shake_Start,
                            Turn_Over_Level = lngAllNum_Bs > 5 * _Bed_Samples_Per_Second ? 2 : 1
                        });
                    }
                    else if (lngAllNum_Bs <= _Bed_Samples_Per_Second && !_Shake_With_Movement)
                    {
                        if (!is_Start_Cough)
                        {
                            is_Start_Cough = true;
                            _Cough_Start = _Shake_Start;
                            lngAllNum_Cough = 0;
                        }
                        lngAllNum_Cough++;
                        _Cough_End = time;
                    }
                }

                if (is_Start_Cough && !shaking && time - _Cough_End > TimeSpan.FromSeconds(2))
                {
                    is_Start_Cough = false;
                    vCoughs.Add(new Bed_Cough
                    {
                        Cough_Time_Start = _Cough_Start,
                        Cough_Time_End = _Cough_End,
                        Cough_Level = (int)Math.Min(lngAllNum_Cough, 5)
                    });
                }
            }
        }

        /// <summary>
        /// 窦性心动过速/过缓: steps whose heart rate stays above 100 (or between 0 and 50) make an
        /// episode, reported in the step that ends it when it lasted three steps or more.
        /// </summary>
        private void Bed_Sinus_Events(double vHr, TimeSpan vStepStart, List<Bed_Sinus_Tachycardia> vTachycardias, List<Bed_Sinus_Bradycardia> vBradycardias)
        {
            if (vHr > _Sinus_Tachycardia_Hr)
            {
                if (!is_Sinus_Tachycardia)
                {
                    is_Sinus_Tachycardia = true;
                    lngAllNum_Sinus_Tachycardia = _Model_Time;
                    _Bed_lst_Sinus_Tachycardia_hr.Clear();
                }
                _Bed_lst_Sinus_Tachycardia_hr.Add(vHr);
            }
            else if (is_Sinus_Tachycardia)
            {
                is_Sinus_Tachycardia = false;
                if (_Bed_lst_Sinus_Tachycardia_hr.Count >= _Sinus_Min_Steps)
                {
                    vTachycardias.Add(new Bed_Sinus_Tachycardia
                    {
                        Sinus_Tachycardia_Time_Start = TimeSpan.FromSeconds(lngAllNum_Sinus_Tachycardia * 10),
                        Sinus_Tachycardia_Time_End = vStepStart,
                        Sinus_Tachycardia_Hr_Ave = _Bed_lst_Sinus_Tachycardia_hr.Average(),
                        Sinus_Tachycardia_Hr_Max = _Bed_lst_Sinus_Tachycardia_hr.Max(),
                        Sinus_Tachycardia_Hr_Min = _Bed_lst_Sinus_Tachycardia_hr.Min(),
                        Sinus_Tachycardia_Num = _Bed_lst_Sinus_Tachycardia_hr.Count
                    });
                }
            }

            if (vHr > 0 && vHr < _Sinus_Bradycardia_Hr)
            {
                if (!is_Sinus_Bradycardia)
                {
                    is_Sinus_Bradycardia = true;
                    lngAllNum_Sinus_Bradycardia = _Model_Time;
                    _Bed_lst_Sinus_Bradycardia_hr.Clear();
                }
                _Bed_lst_Sinus_Bradycardia_hr.Add(vHr);
            }
            else if (is_Sinus_Bradycardia)
            {
                is_Sinus_Bradycardia = false;
                if (_Bed_lst_Sinus_Bradycardia_hr.Count >= _Sinus_Min_Steps)
                {
                    vBradycardias.Add(new Bed_Sinus_Bradycardia
                    {
                        Sinus_Bradycardia_Time_Start = TimeSpan.FromSeconds(lngAllNum_Sinus_Bradycardia * 10),
                        Sinus_Bradycardia_Time_End = vStepStart,
                        Sinus_Bradycardia_Hr_Ave = _Bed_lst_Sinus_Bradycardia_hr.Average(),
                        Sinus_Bradycardia_Hr_Max = _Bed_lst_Sinus_Bradycardia_hr.Max(),
                        Sinus_Bradycardia_Hr_Min = _Bed_lst_Sinus_Bradycardia_hr.Min(),
                        Sinus_Bradycardia_Num = _Bed_lst_Sinus_Bradycardia_hr.Count
                    });
                }
            }
        }

        /// <summary>
        /// Moves the first vCount pending values into the step's working list.
        /// </summary>
        private static void Take_Step(List<double> vTemp, List<double> vStep, int vCount)
        {
            vStep.Clear();
            vStep.AddRange(vTemp.GetRange(0, vCount));
            vTemp.RemoveRange(0, vCount);
        }

        /// <summary>
        /// Mean of the readings above 0, or 0 when there is none.
        /// </summary>
        private static double Valid_Mean(List<double> vData)
        {
            List<double> valid = vData.Where(x => x > 0).ToList();
            return valid.Count > 0 ? valid.Average() : 0;
        }

        /// <summary>
        /// Seconds (groups of five samples) with at least one value above 0.
        /// </summary>
        private static int Active_Seconds(List<double> vData)
        {
            int seconds = 0;
            for (int i = 0; i < vData.Count; i += _Bed_Samples_Per_Second)
            {
                if (vData.Skip(i).Take(_Bed_Samples_Per_Second).Any(x => x > 0))
                {
                    seconds++;
                }
            }
            return seconds;
        }

        /// <summary>
        /// 1 when the last six steps average more than vLimit over the six before, -1 when less,
        /// otherwise 0. With vValidOnly, steps without a reading (0) are left out, and a minute
        /// without any reading gives 0.
        /// </summary>
        private static int Trend(List<double> vSteps, double vLimit, bool vValidOnly)
        {
            if (vSteps.Count < 12)
            {
                return 0;
            }
            List<double> last = vSteps.GetRange(vSteps.Count - 6, 6);
            List<double> before = vSteps.GetRange(vSteps.Count - 12, 6);
            double lastMean = vValidOnly ? Valid_Mean(last) : last.Average();
            double beforeMean = vValidOnly ? Valid_Mean(before) : before.Average();
            if (vValidOnly && (lastMean == 0 || beforeMean == 0))
            {
                return 0;
            }
            if (lastMean - beforeMean > vLimit)
            {
                return 1;
            }
            if (lastMean - beforeMean < -vLimit)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The newest level the wristband gave in this batch, 0 when it gave none.
        /// </summary>
        private static int Last_Level(List<sbyte?> vLevels)
        {
            sbyte? level = vLevels.LastOrDefault(x => x.HasValue);
            return level ?? 0;
        }
    }
}
