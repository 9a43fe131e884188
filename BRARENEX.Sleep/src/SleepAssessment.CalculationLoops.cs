/*
 * Two polling loops run while isRunning is set, each waiting until its buffered input lists hold
 * data, running one calculation round, and then passing _return to Sleep_Change_Event subscribers.
 * The hand loop needs seven lists non-empty and the bed loop needs four. When inputs are missing,
 * each loop sleeps 50 ms instead of spinning.
 */
using System;
using EvveVo.DAL;
using MathNet.Numerics.LinearAlgebra.Double;

namespace BRARENEX.Sleep
{
    public partial class SleepAssessment:SleepParameter
    {
        /// <summary>
        ///  计算数据
        /// </summary>
        private void Hand_CalculationData()
        {
            // An exception in one round is traced and the loop carries on with the next round.
            try
            {
                while (isRunning)
                {
                    try
                    {
                        // A round runs only when all seven lists hold at least one item; if any
                        // one is still empty, the thread waits and checks again.
                        if (_Hand_lstDataTemp.Count > 0 && _Hand_lst_hr_Temp.Count > 0 && _Hand_lst_bm_new_Temp.Count > 0 && _Hand_lst_sao2_Temp.Count > 0 && _Hand_lst_depression_Temp.Count > 0 && _Hand_lst_visualFatigue_Temp.Count > 0 && _Hand_lst_mentalFatigue_Temp.Count > 0)
                        {
                            Hand_Real_CalculationData3();
                            if (Sleep_Change_Event != null)
                                Sleep_Change_Event(_return);
                        }
                        else
                            System.Threading.Thread.Sleep(50);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                        // The pause keeps an error that repeats every round from looping at full
                        // speed.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 计算医用数据
        /// </summary>
        private void Bed_CalculationData()
        {
            // This catch sits outside the loop, so any exception ends bed calculation silently.
            try
            {
                while (isRunning)
                {
                    if (_Bed_lst_hr_temp.Count > 0 && _Bed_lst_br_temp.Count > 0 && _Bed_lst_bm_temp.Count > 0 && _Bed_lst_bs_temp.Count > 0)
                    {
                        Bed_Real_CalculationData3();
                        if (Sleep_Change_Event != null)
                            Sleep_Change_Event(_return);
                    }
                    else
                        System.Threading.Thread.Sleep(50);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
