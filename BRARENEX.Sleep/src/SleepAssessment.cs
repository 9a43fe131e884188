/*
 * Gathers incoming sleep samples, runs a live sleep-stage calculation chosen by _Mode, and builds
 * end-of-sleep reports from the shared buffers of the partial SleepAssessment class.
 * Get_Sleep_Stage first appends data with AddData. It then runs the hand calculation (modes 0 and
 * 1) or the bed calculation (mode 2), but only when each required temporary buffer is non-empty.
 * Stop and Stop_Hand build the final report into Repaint_MattressReportBase, swallow any failure,
 * and raise Sleep_Stop_Event. The Get_*_SleepReport methods do the same calculation but return the
 * report and let exceptions escape. Dispose stops the worker thread and empties the accumulated
 * state.
 */
using System;
using System.Collections.Generic;

namespace BRARENEX.Sleep
{
    using EvveVo.DAL;
    using Newtonsoft.Json;
    using MathNet.Numerics.LinearAlgebra;
    using MathNet.Numerics.LinearAlgebra.Double;
    using MathNet.Numerics.LinearAlgebra.Double.Solvers;

    public partial class SleepAssessment : SleepParameter
    {
        #region 方法定义


        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // The flag is cleared first; the thread is aborted only if it exists and is alive, so
            // Dispose also works when no thread was ever started.
            isRunning = false;
            if (threadSleep != null)
            {
                if (threadSleep.IsAlive)
                {
                    threadSleep.Abort();
                }
            }
            // Resets the extremes and empties every series, so a later session on this instance
            // starts from empty buffers.
            _Max = 0; _Min = 0;
            _Max_t = 0; _Min_t = 0; _Amplitude_Sign.Clear();
            _Change_Rate_1.Clear();
            _Change_Rate_2.Clear();
            seriesA.Clear();
            seriesB.Clear();
            _A_Temp.Clear();
            _B_Temp.Clear();
            _A_Mean.Clear();
            _B_Mean.Clear();
            _Low_High_Wave.Clear();
            _Low_High_Wave_Temp.Clear();
            _High_Wave.Clear();
            _Low_Wave.Clear();
            _High_A.Clear();
            _Low_A.Clear();
            _High_Mean.Clear();
            _Low_Mean.Clear();
            _Energy.Clear();
            _Energy_Percentage.Clear();
            _Awaken.Clear();
            _Be_Lost.Clear();
            _lst_Sleep_Data.Clear();
            _Hand_Sleep_Stages.Clear();
            _Body_Movement.Clear();
            _Body_Movement_10M.Clear();
            _Bed_Sleep_Stages.Clear();
            _Bed_lst_hr_all.Clear();
            _Bed_lst_br_all.Clear();
            _Bed_lst_bm_all.Clear();
            _Bed_lst_bs_all.Clear();
            _Bed_lst_hr_temp.Clear();
            _Bed_lst_br_temp.Clear(); ;
            _Bed_lst_bm_temp.Clear();
            _Bed_lst_bs_temp.Clear();
            _Bed_lst_hr.Clear();
            _Bed_lst_br.Clear();
            _Bed_lst_bm.Clear();
            _Bed_lst_bs.Clear();
            // Bed baselines return to zero along with their buffers.
            _base_bed_hr = 0;
            _base_bed_br = 0;
            _base_bed_bm = 0;
            _base_bed_bs = 0;
        }

        /// <summary>
        /// 睡眠分期结果(多方法融合)
        /// </summary>
        /// <param name="vData"></param>
        /// <returns></returns>
        public SleepParameter Get_Sleep_Stage(List<SleepData> vData)
        {
            try
            {
                // Data is buffered before the mode is checked, so it accumulates even in modes
                // that compute nothing.
                AddData(vData);
                switch (_Mode)
                {
                    case 0:
                    case 1:
                        // All seven hand buffers must hold data; if any one is empty, no
                        // calculation runs and only an error message is set on _return.
                        if (_Hand_lstDataTemp.Count > 0 && _Hand_lst_hr_Temp.Count > 0 && _Hand_lst_bm_new_Temp.Count > 0 && _Hand_lst_sao2_Temp.Count > 0
                            && _Hand_lst_depression_Temp.Count > 0 && _Hand_lst_visualFatigue_Temp.Count > 0 && _Hand_lst_mentalFatigue_Temp.Count > 0)
                        {
                            Hand_Real_CalculationData3();
                        }
                        else
                        {
                            _return.ErrMessage = "基础数据有误";
                        }
                        break;
                    case 2:
                        // Same rule for the four bed buffers (heart rate, breathing, movement and
                        // the bs series); one empty buffer skips the calculation.
                        if (_Bed_lst_hr_temp.Count > 0 && _Bed_lst_br_temp.Count > 0 && _Bed_lst_bm_temp.Count > 0 && _Bed_lst_bs_temp.Count > 0)
                        {
                            Bed_Real_CalculationData3();
                        }
                        else
                        {
                            _return.ErrMessage = "基础数据有误";
                        }
                        break;
                    // Mode 3 and any other value skip calculation, and _return comes back without
                    // a new result from this call.
                    case 3:
                        break;
                    default:
                        break;
                }
                return _return;
            }
            catch (Exception ex)
            {
                // Any exception yields null, so callers must handle both null and a result
                // carrying ErrMessage.
                return null;
            }
        }

        /// <summary>
        /// 睡眠结束(体征或方法)
        /// </summary>
        /// <param name="vMattressReportBase">体征监测结果</param>
        /// <param name="vBed_Complex_All">复杂度数据</param>
        public void Stop(MattressReportBase vMattressReportBase, List<double> vBed_Complex_All)
        {
            try
            {
                Stop_CalculationData(vMattressReportBase, vBed_Complex_All);
            }
            catch
            {

            }
            // Raised even when the calculation threw, with whatever Repaint_MattressReportBase
            // holds at that point.
            Sleep_Stop_Event(Repaint_MattressReportBase);
        }


        /// <summary>
        /// 睡眠结束(体征或方法)
        /// </summary>
        /// <param name="vMattressReportBase">体征监测结果</param>
        /// <param name="_Hand_Complex_All">复杂度数据</param>
        public void Stop_Hand(MattressReportBase vMattressReportBase, List<Double> _Hand_Complex_All = null)
        {
            try
            {
                // The complexity list defaults to null when the caller omits it.
                Stop_Hand_CalculationData2(vMattressReportBase, _Hand_Complex_All);
            }
            catch
            {

            }
            Sleep_Stop_Event(Repaint_MattressReportBase);
        }

        /// <summary>
        /// 对外提供方法针对体征监测
        /// </summary>
        /// <param name="vMattressReportBase"></param>
        /// <param name="vBed_Complex_All"></param>
        public MattressReportBase Get_Bed_SleepReport(MattressReportBase vMattressReportBase, List<Double> vBed_Complex_All)
        {
            // Unlike Stop, there is no try/catch and no event, so calculation errors reach the
            // caller.
            Stop_CalculationData(vMattressReportBase, vBed_Complex_All);
            return Repaint_MattressReportBase;
        }


        /// <summary>
        /// 对外提供方法针对背部睡眠
        /// </summary>
        /// <param name="vMattressReportBase"></param>
        /// <param name="_Hand_Complex_All">复杂度数据</param>
        public MattressReportBase Get_Hand_SleepReport(MattressReportBase vMattressReportBase, List<Double> _Hand_Complex_All = null)
        {
            // Same as Stop_Hand without the event; exceptions propagate instead of being
            // swallowed.
            Stop_Hand_CalculationData2(vMattressReportBase, _Hand_Complex_All);
            return Repaint_MattressReportBase;
        }




        #endregion
    }
}
