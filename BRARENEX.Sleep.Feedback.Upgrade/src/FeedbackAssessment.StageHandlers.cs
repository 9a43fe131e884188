/*
 * Stage handlers for the sleep-feedback assessment that turn the current sleep state into queued
 * audio commands for five numbered tracks, where _Audio_Volume index n drives track n+1. Each
 * handler nudges, snaps or schedules those volumes and records its commands as AudioPlan entries
 * appended to _return. The three small builders near the end make those entries: play (operation
 * 1) or set volume (operation 3), either at once or at a planned second. Several handlers also
 * reset the window period through BBT_Change and post a mode label to g_lstTime_Mode_Displays.
 * ZhuMian_Change and AI_Voice_Interaction pick clips from the _Sleep_Stages history with random
 * draws, so repeated calls on the same state can queue different files.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        #region 注免干预方案
        /// <summary>
        /// Each call advances a play counter by 10. Once the counter reaches a randomly drawn
        /// threshold, one clip is queued on track 4, its list chosen by how many recent stage
        /// entries are counted stages. D3 and D3S count stages 0 to 3, while P1 counts only 0, 1
        /// and 3.
        /// </summary>
        void ZhuMian_Change(int v_Windows_Lfn)
        {
            int i = 0;
            Random ui = new Random();
            // Clips start at planned second 1, or at 1 + int_HXYD when first_hrv_bbt_num is 2.
            int Plan_Seconds = 1;
            if (first_hrv_bbt_num == 2)
            {
                Plan_Seconds = Plan_Seconds + int_HXYD;
            }

            // Window sizes in stage entries: the last 180, the last 90, and 42. The value 42 is
            // both the history length needed to leave the induction clips and the hit count needed
            // inside the 90-entry window.
            int N_3 = 180;
            int N_15 = 42;
            int N_30 = 90;

            // Independently of the play timer, once more than 180 entries exist and all of the
            // last 180 are counted stages, track 4 is set to 0 at planned second 2. The field is
            // zeroed first, so later calls send no repeat while it stays 0.
            if (_Sleep_Stages.Count > N_3)
            {
                switch (_Device_Type)
                {
                    case (int)Device_Type.D3:
                    case (int)Device_Type.D3S:
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_3, N_3).Count(x => (x >= 0) && (x <= 3)) >= N_3) // 【弱睡】巩固阶段
                        {
                            if (_Audio_Volume[3] > 0) // 调为静音
                            {
                                _Audio_Volume[3] = 0;
                                Audio_Volume_Up_Doun_2(4, 2, _Audio_Volume[3]);
                            }
                        }
                        break;
                    case (int)Device_Type.P1:
                        if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_3, N_3).Count(x => (x == 0) || (x == 1) || (x == 3)) >= N_3) // 【弱睡】巩固阶段
                        {
                            if (_Audio_Volume[3] > 0) // 调为静音
                            {
                                _Audio_Volume[3] = 0;
                                Audio_Volume_Up_Doun_2(4, 2, _Audio_Volume[3]);
                            }
                        }
                        break;

                }

            }


            // The counter is compared with ZhuMian_Time_Play_All, which is redrawn after every
            // trigger.
            ZhuMian_Time_Play = ZhuMian_Time_Play + 10;

            if (ZhuMian_Time_Play >= ZhuMian_Time_Play_All) //到达播放周期，播放一个注睡音频
            {
                int Rand = 0;

                // With 42 or fewer entries only the induction lists 1 or 2 are drawn; past that,
                // the device branches choose 3 to 5 or 6 to 7. Device types other than D3, D3S and
                // P1 leave Rand at 0, which queues nothing but still restarts the timer below.
                if (_Sleep_Stages.Count > N_15)
                {
                    switch (_Device_Type)
                    {
                        case (int)Device_Type.D3:
                        case (int)Device_Type.D3S:
                            if (_Sleep_Stages.Count > N_3)
                            {
                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_3, N_3).Count(x => (x >= 0) && (x <= 3)) >= N_3) // 【弱睡】巩固阶段
                                {
                                    Rand = 11;//【弱睡干扰】呼吸导引波动语音
                                }

                                // Random.Next excludes its upper bound, so this yields 6 or 7 when
                                // at least 42 of the last 90 entries are counted stages, and
                                // otherwise 3, 4 or 5. Example: 50 hits out of 90 draws list 6 or
                                // 7; 30 hits draws from 3 to 5.
                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_30, N_30).Count(x => (x >= 0) && (x <= 3)) >= N_15)
                                {
                                    Rand = ui.Next(6, 8);//【弱睡&睡眠维持&深度睡眠】
                                }
                                else
                                {
                                    Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                                }
                            }
                            else if (_Sleep_Stages.Count > N_30)
                            {
                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_30, N_30).Count(x => (x >= 0) && (x <= 3)) >= N_15)
                                {
                                    Rand = ui.Next(6, 8);//【弱睡&睡眠维持&深度睡眠】
                                }
                                else
                                {
                                    Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                                }
                            }
                            else
                            {
                                // Between 43 and 90 entries there is no full 90-entry window yet,
                                // so only 3, 4 or 5 can be drawn.
                                Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                            }
                            break;
                        case (int)Device_Type.P1:
                            // P1 repeats the D3 selection with stage 2 left out of the counted
                            // set.
                            if (_Sleep_Stages.Count > N_3)
                            {
                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_3, N_3).Count(x => (x == 0) || (x == 1) || (x == 3)) >= N_3) // 【弱睡】巩固阶段
                                {
                                    Rand = 11;//【弱睡干扰】
                                }

                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_30, N_30).Count(x => (x == 0) || (x == 1) || (x == 3)) >= N_15)
                                {
                                    Rand = ui.Next(6, 8);//【弱睡&睡眠维持&深度睡眠】
                                }
                                else
                                {
                                    Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                                }
                            }
                            else if (_Sleep_Stages.Count > N_30)
                            {
                                if (_Sleep_Stages.GetRange(_Sleep_Stages.Count - N_30, N_30).Count(x => (x == 0) || (x == 1) || (x == 3)) >= N_15)
                                {
                                    Rand = ui.Next(6, 8);//【弱睡&睡眠维持&深度睡眠】
                                }
                                else
                                {
                                    Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                                }
                            }
                            else
                            {
                                Rand = ui.Next(3, 6);//【睡眠维持】/【深度睡眠】
                            }
                            break;
                    }
                }
                else
                {
                    Rand = ui.Next(1, 3); // 【睡眠诱导】静思冥想音频/陪伴早睡音频
                }


                // Each case picks a uniformly random entry from its list. The list for the drawn
                // case must hold at least one item, since Next(0, 0) returns 0 and indexing an
                // empty list throws. Clips carry the current track 4 volume, so after the mute
                // above they are queued at volume 0.
                switch (Rand)
                {
                    case 0:
                        break;
                    case 1:
                        i = ui.Next(0, _lst_Audio_E_E_1.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_1[i].audio_name, _Audio_Volume[3]); // 【睡眠诱导】静思冥想音频
                        break;
                    case 2:
                        i = ui.Next(0, _lst_Audio_E_E_2.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_2[i].audio_name, _Audio_Volume[3]); // 【睡眠诱导】陪伴早睡
                        break;
                    case 3:
                        i = ui.Next(0, _lst_Audio_E_E_3.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_3[i].audio_name, _Audio_Volume[3]); // 【睡眠维持】
                        break;
                    case 4:
                        i = ui.Next(0, _lst_Audio_E_E_4.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_4[i].audio_name, _Audio_Volume[3]); // 【睡眠维持】
                        break;

                    case 5:
                        i = ui.Next(0, _lst_Audio_E_E_5.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_5[i].audio_name, _Audio_Volume[3]); // 【深度睡眠】
                        break;
                    case 6:
                        i = ui.Next(0, _lst_Audio_E_E_6.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_6[i].audio_name, _Audio_Volume[3]); // 【弱睡干扰】
                        break;
                    case 7:
                        i = ui.Next(0, _lst_Audio_E_E_7.Count);
                        Audio_Play_Change(4, Plan_Seconds, _lst_Audio_E_E_7[i].audio_name, _Audio_Volume[3]); // 【弱睡干扰】
                        break;
                    default:
                        if (_Audio_Volume[3] > 0) // 调为静音
                        {
                            _Audio_Volume[3] = 0;
                            Audio_Volume_Up_Doun_2(4, 2, _Audio_Volume[3]);
                        }
                        break;
                }

                // The timer restarts whether or not a clip was queued.
                ZhuMian_Time_Play = 0;

                // The new threshold lies in [v*10, v*11). Example: v_Windows_Lfn = 6 gives 60 to
                // 65. Since each call adds 10, the next trigger comes after 6 calls for 60 and
                // after 7 calls for 61 to 65.
                ZhuMian_Time_Play_All = ui.Next((v_Windows_Lfn * 10), (v_Windows_Lfn * 11));

            }
        }
        #endregion

        #region Back_Calm_Period 回归平静
        /// <summary>
        /// Raises tracks 1 and 4 by one _Audio_Volume_Reduce step toward targets just under their
        /// imported keep levels (0.1 under for track 1, 0.3 under for track 4), never overshooting.
        /// It then resets the window period to 6. Example: keep 0.5, volume 0.2, step 0.1 gives a
        /// target of 0.4 and a new volume of 0.3; from 0.35 the sum 0.45 is capped to 0.4.
        /// </summary>
        private void Back_Calm_Period() // 调用时间：210
        {
            // Every sum and target is rounded to two decimals, keeping the comparisons on the same
            // 0.01 grid as the stored volumes.
            if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2)) //防止原音量为0的情况
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                else
                    _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] - 0.1, 2);
                // Only a track that was below its target gets a set-volume command; a track at or
                // above it sends nothing.
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[3] < Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2))
            {
                if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) < Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2)) //防止原音量为0的情况
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                else
                    _Audio_Volume[3] = Math.Round(_Audio_Import_Volume_Keep[3] - 0.3, 2);
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }

            _Windows_Lfn_Change = 6;//复位窗口周期
            BBT_Change(_Windows_Lfn_Change);
        }
        #endregion

        #region 助睡
        /// <summary>
        /// Lowers all four tracks by one step each toward their _Audio_Aid_Volume_Keep floors,
        /// never below them. Only tracks that were above their floor get a set-volume command.
        /// Example: volume 0.5, step 0.1, floor 0.45: 0.4 would pass the floor, so the volume
        /// becomes 0.45.
        /// </summary>
        private void Sleep_Aid_Period()
        {
            if (_Audio_Volume[0] > _Audio_Aid_Volume_Keep[0])
            {
                if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) >= _Audio_Aid_Volume_Keep[0])
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                else
                    _Audio_Volume[0] = _Audio_Aid_Volume_Keep[0];
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[1] > _Audio_Aid_Volume_Keep[1])
            {
                if (Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2) >= _Audio_Aid_Volume_Keep[1])
                    _Audio_Volume[1] = Math.Round(_Audio_Volume[1] - _Audio_Volume_Reduce[1], 2);
                else
                    _Audio_Volume[1] = _Audio_Aid_Volume_Keep[1];
                Audio_Volume_Up_Doun(2, _Audio_Volume[1]);
            }
            if (_Audio_Volume[2] > _Audio_Aid_Volume_Keep[2])
            {
                if (Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2) >= _Audio_Aid_Volume_Keep[2])
                    _Audio_Volume[2] = Math.Round(_Audio_Volume[2] - _Audio_Volume_Reduce[2], 2);
                else
                    _Audio_Volume[2] = _Audio_Aid_Volume_Keep[2];
                Audio_Volume_Up_Doun(3, _Audio_Volume[2]);
            }
            if (_Audio_Volume[3] > _Audio_Aid_Volume_Keep[3])
            {
                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2) >= _Audio_Aid_Volume_Keep[3])
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_Reduce[3], 2);
                else
                    _Audio_Volume[3] = _Audio_Aid_Volume_Keep[3];
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
            // Posts the "1.7" mode label at key 0, clears g_Working_Time and widens the window
            // period to 18, three times the 6 the calm and ready handlers reset it to.
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.7"].ToString());//【助睡中】
            g_Working_Time = 0;
            _Windows_Lfn_Change = 18;
            BBT_Change(_Windows_Lfn_Change);
        }
        #endregion

        #region 睡眠共振
        /// <summary>
        /// Fades tracks 1 to 4 to silence as a schedule of future set-volume commands, rather than
        /// one step per call, then mutes track 5 at once.
        /// </summary>
        private void Deep_Sleep_Period()
        {
            int count = 0;
            // This offset is added to every planned second and is fixed at 0 here, so the first
            // step of each fade is planned at second 0.
            int plan_second_BBT_S_1 = 0;
            int int_step_1 = 0;
            if (_Audio_Volume[0] > 0)
            {
                // Spacing between scheduled steps is 900 divided by the number of steps track 1
                // needs to reach 0. Example: volume 0.5 with step 0.05 is 10 steps, so 90 seconds
                // apart; volume 0.3 with step 0.07 is about 4.29 steps, and Convert.ToInt32 rounds
                // the result to 210. If track 1 is already 0 the spacing stays 0, and every step
                // of the other tracks is planned at second 0.
                int_step_1 = Convert.ToInt32(900 / (_Audio_Volume[0] / _Audio_Volume_Reduce[0]));// 从当前音量调成0需要的时间(15分钟前)
            }

            // Each loop emits up to 100 descending steps, the k-th planned at k times the spacing,
            // and the last step is clamped to exactly 0. All four tracks share track 1's spacing,
            // so a track needing more steps than track 1 ends after the 900-second span.
            for (count = 0; count < 100; count++)
            {
                if (_Audio_Volume[0] > 0)
                {
                    if (Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2) > 0)
                    {
                        _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_Reduce[0], 2);
                    }
                    else
                    {
                        _Audio_Volume[0] = 0;
                    }
                    Audio_Volume_Up_Doun_2(1, plan_second_BBT_S_1 + (count * int_step_1), _Audio_Volume[0]);
                }
                // The check sits outside the decrement, so a track already at 0 leaves on the
                // first pass without sending any command.
                if (_Audio_Volume[0] == 0)
                {
                    break;
                }
            }

            for (count = 0; count < 100; count++)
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

                    Audio_Volume_Up_Doun_2(2, plan_second_BBT_S_1 + (count * int_step_1), _Audio_Volume[1]);
                }
                if (_Audio_Volume[1] == 0)
                {
                    break;
                }
            }

            for (count = 0; count < 100; count++)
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
                    Audio_Volume_Up_Doun_2(3, plan_second_BBT_S_1 + (count * int_step_1), _Audio_Volume[2]);
                }
                if (_Audio_Volume[2] == 0)
                {
                    break;
                }
            }

            for (count = 0; count < 100; count++)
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
                    Audio_Volume_Up_Doun_2(4, plan_second_BBT_S_1 + (count * int_step_1), _Audio_Volume[3]);
                }
                if (_Audio_Volume[3] == 0)
                {
                    break;
                }
            }

            // Track 5 is not faded; it gets one immediate set-volume 0 command, and only if it was
            // above 0.
            if (_Audio_Volume[4] > 0) // 调为静音
            {
                _Audio_Volume[4] = 0;
                Audio_Volume_Up_Doun(5, 0);
            }
            // Posts the "1.8" label and clears g_Working_Time; unlike the other handlers, the
            // window period is left unchanged.
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.8"].ToString());//【共振抑制中】
            g_Working_Time = 0;
        }
        #endregion

        #region 潜在睡眠
        /// <summary>
        /// Sets tracks 1 and 4 to the fixed low volumes 0.1 and 0.2, whatever their current or
        /// imported levels. It then posts the "1.6" label and resets the window period to 6.
        /// </summary>
        private void N_Sleep_Suspected_Ready_Period()
        {
            _Audio_Volume[0] = 0.1;
            Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            _Audio_Volume[3] = 0.2;
            Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            g_lstTime_Mode_Displays.Add(0, AI_Mode_Displays["1.6"].ToString());//【潜在睡眠】
            g_Working_Time = 0;
            _Windows_Lfn_Change = 6;//复位窗口周期
            BBT_Change(_Windows_Lfn_Change);
        }

        /// <summary>
        /// Brings tracks 1 and 4 back toward their imported keep levels in two stages: a jump to
        /// half the keep level if below it, then one step up, capped at the keep level. Example:
        /// keep 0.6, volume 0.1, step 0.1: the jump gives 0.3, the step gives 0.4, and only 0.4 is
        /// sent.
        /// </summary>
        private void N_Sleep_Ready_Period()
        {
            if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2))
            {
                _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] / 2, 2);
            }
            if (_Audio_Volume[0] < _Audio_Import_Volume_Keep[0])
            {
                // The step is capped at the keep level, so a large step, or a volume just under
                // the keep level, lands exactly on it.
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < _Audio_Import_Volume_Keep[0]) //防止原音量为0的情况
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                else
                    _Audio_Volume[0] = _Audio_Import_Volume_Keep[0];
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[3] < Math.Round(_Audio_Import_Volume_Keep[3] / 2, 2))
            {
                _Audio_Volume[3] = Math.Round(_Audio_Import_Volume_Keep[3] / 2, 2);
            }
            if (_Audio_Volume[3] < _Audio_Import_Volume_Keep[3])
            {
                if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) < _Audio_Import_Volume_Keep[3]) //防止原音量为0的情况
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                else
                    _Audio_Volume[3] = _Audio_Import_Volume_Keep[3];
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
            _Windows_Lfn_Change = 6;//复位窗口周期
            BBT_Change(_Windows_Lfn_Change);
        }
        #endregion

        #region 回归平静
        /// <summary>
        /// Uses the same stepping as Back_Calm_Period, but both tracks aim 0.1 above their imported
        /// keep levels. Example: keep 0.5, volume 0.55, step 0.1: the sum 0.65 passes the 0.6
        /// target, so the volume becomes 0.6.
        /// </summary>
        private void N_Back_Calm_Period() // 调用时间：210
        {
            if (_Audio_Volume[0] < Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2) < Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2)) //防止原音量为0的情况
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_Reduce[0], 2);
                else
                    _Audio_Volume[0] = Math.Round(_Audio_Import_Volume_Keep[0] + 0.1, 2);
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[3] < Math.Round(_Audio_Import_Volume_Keep[3] + 0.1, 2))
            {
                if (Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2) < Math.Round(_Audio_Import_Volume_Keep[3] + 0.1, 2)) //防止原音量为0的情况
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_Reduce[3], 2);
                else
                    _Audio_Volume[3] = Math.Round(_Audio_Import_Volume_Keep[3] + 0.1, 2);
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }

            _Windows_Lfn_Change = 6;//复位窗口周期
            BBT_Change(_Windows_Lfn_Change);
        }
        #endregion

        #region 上涨与下跌音量
        /// <summary>
        /// Raises tracks 1 and 4 by _Audio_Volume_BM toward half of their start volumes. The target
        /// is inclusive: an exact hit is kept and anything larger is capped. Example: start 0.8,
        /// step 0.05, volume 0.36: the sum 0.41 passes 0.4, so 0.4 is set. The window period is not
        /// touched here.
        /// </summary>
        private void BM_Up_Volume()
        {
            if (_Audio_Volume[0] < Math.Round(_Audio_Volume_Start[0] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[0] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[0] / 2, 2))
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] + _Audio_Volume_BM, 2);
                else
                    _Audio_Volume[0] = Math.Round(_Audio_Volume_Start[0] / 2, 2);
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[3] < Math.Round(_Audio_Volume_Start[3] / 2, 2))
            {
                if (Math.Round(_Audio_Volume[3] + _Audio_Volume_BM, 2) <= Math.Round(_Audio_Volume_Start[3] / 2, 2))
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] + _Audio_Volume_BM, 2);
                else
                    _Audio_Volume[3] = Math.Round(_Audio_Volume_Start[3] / 2, 2);
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
        }

        /// <summary>
        /// Lowers tracks 1 and 4 by _Audio_Volume_BM, clamping at 0; a track already at 0 gets no
        /// command. Example: 0.03 with a step of 0.05 becomes 0.
        /// </summary>
        private void BM_Down_Volume()
        {
            if (_Audio_Volume[0] > 0)
            {
                if (Math.Round(_Audio_Volume[0] - _Audio_Volume_BM, 2) >= 0)
                    _Audio_Volume[0] = Math.Round(_Audio_Volume[0] - _Audio_Volume_BM, 2);
                else
                    _Audio_Volume[0] = 0;
                Audio_Volume_Up_Doun(1, _Audio_Volume[0]);
            }
            if (_Audio_Volume[3] > 0)
            {
                if (Math.Round(_Audio_Volume[3] - _Audio_Volume_BM, 2) >= 0)
                    _Audio_Volume[3] = Math.Round(_Audio_Volume[3] - _Audio_Volume_BM, 2);
                else
                    _Audio_Volume[3] = 0;
                Audio_Volume_Up_Doun(4, _Audio_Volume[3]);
            }
        }
        #endregion

        #region 播放语音
        /// <summary>
        /// Queues a play command for the named file on the given track at the planned second, with
        /// the volume to apply. Nothing plays here; the plan only joins _return.
        /// </summary>
        private void Audio_Play_Change(int vAudioTrack, int vPlanSeconds, string vFileName, double Volume)
        {
            AudioPlan m = new AudioPlan();

            m.AudioTrack = vAudioTrack; // 【语音轨道】
            m.PlanSeconds = vPlanSeconds; // 【计划时间】
            m.Operation = 1; // 【操作】1:播放并立刻设置音量 2:停止 3:设置音量
            m.FileNameWithExtension = vFileName;
            m.Volume = Volume; // 【音量】

            _return.Add(m);
        }
        #endregion

        #region 上涨与下跌音量
        /// <summary>
        /// Queues a set-volume command with planned second 0 and no file; the single-step handlers
        /// use this form.
        /// </summary>
        private void Audio_Volume_Up_Doun(int vAudioTrack, Double Volume)
        {
            AudioPlan m = new AudioPlan();

            m.AudioTrack = vAudioTrack; // 【语音轨道】
            m.PlanSeconds = 0; // 【计划时间】
            m.Operation = 3; // 【操作】1:播放并立刻设置音量 2:停止 3:设置音量
            m.FileNameWithExtension = "";
            m.Volume = Volume; // 【音量】

            _return.Add(m);
        }

        /// <summary>
        /// Works like Audio_Volume_Up_Doun but with a caller-chosen planned second. This lets
        /// Deep_Sleep_Period lay out a whole fade and ZhuMian_Change mute track 4 at second 2.
        /// </summary>
        private void Audio_Volume_Up_Doun_2(int vAudioTrack, int vPlanSeconds, Double Volume)
        {
            AudioPlan m = new AudioPlan();

            m.AudioTrack = vAudioTrack; // 【语音轨道】
            m.PlanSeconds = vPlanSeconds; // 【计划时间】
            m.Operation = 3; // 【操作】1:播放并立刻设置音量 2:停止 3:设置音量
            m.FileNameWithExtension = "";
            m.Volume = Volume; // 【音量】

            _return.Add(m);
        }
        #endregion
                
        // 三、	AI玩法-语音交互
        private void AI_Voice_Interaction()
        {
            // Voice interaction for track 5 runs only while no sleep stage has appeared and only
            // at chosen history lengths. On most calls it returns early with an empty
            // screen-display list.
            try
            {
                int i = 0;
                Random ui = new Random();
                // The display list is replaced on every call, so it holds only lines from this
                // call.
                lst_AI_Screen_Display = new List<string>();//20200926不假设条件生成

                // Nothing happens until the stage count times 10 exceeds
                // _AudioTrack_5_Finish_Times. Example: a value of 300 blocks every call up to 30
                // entries.
                if ((_Sleep_Stages.Count * 10) <= _AudioTrack_5_Finish_Times)
                {
                    return;
                }
                // 1.睡眠中则不播放
                if (_Sleep_Stages.Count(x => (x >= 0) && (x < 4)) > 0)
                {
                    // The scan covers the whole history, so one stage from 0 to 3 at any earlier
                    // point stops this method for every later call.
                    return;
                }
                // 2.发送语音段间隔：采样点数取值范围[30,90]
                if ((_Sleep_Stages.Count <= 30) && (_Sleep_Stages.Count % 6 != 0))
                {
                    // Up to 30 entries, the full selection runs at every sixth entry: 6, 12, 18,
                    // 24 and 30.
                    return;
                }

                // Between 31 and 60 entries, the full selection runs when count minus 30 is a
                // multiple of 12, so at 42 and 54. At 48, a multiple of 18 but not of 12, a single
                // clip from _lst_Audio_E_E_0 may be queued instead. All other counts, 60 included,
                // return.
                if ((_Sleep_Stages.Count > 30) && (_Sleep_Stages.Count <= 60))
                {
                    if ((_Sleep_Stages.Count - 30) % 12 != 0)
                    {
                        if ((_Sleep_Stages.Count - 30) % 18 == 0)
                        {
                            // 3.  筛序生成API
                            if ((_lst_Brain_Activity_Level.Last() >= 3) && !(_lst_Drowsiness_Level.Last() > 2))
                            {
                                // The single clip needs a latest brain activity level of at least
                                // 3 and a latest drowsiness level of at most 2. It plays at the
                                // track 5 start volume, not the current one.
                                i = ui.Next(0, _lst_Audio_E_E_0.Count);
                                Audio_Play_Change(5, 0, _lst_Audio_E_E_0[i].audio_name, _Audio_Volume_Start[4]);
                            }
                        }
                        return;
                    }
                }

                // Between 61 and 90 entries the roles swap. The full selection runs at 78, where
                // count minus 60 is 18. A single clip may be queued at 72 and 84, which are
                // multiples of 12 but not of 18. Every other count, 90 included, returns.
                if ((_Sleep_Stages.Count > 60) && (_Sleep_Stages.Count <= 90))
                {
                    if ((_Sleep_Stages.Count - 60) % 18 != 0)
                    {
                        if ((_Sleep_Stages.Count - 60) % 12 == 0)
                        {
                            // 3.  筛序生成API
                            if ((_lst_Brain_Activity_Level.Last() >= 3) && !(_lst_Drowsiness_Level.Last() > 2))
                            {
                                i = ui.Next(0, _lst_Audio_E_E_0.Count);
                                Audio_Play_Change(5, 0, _lst_Audio_E_E_0[i].audio_name, _Audio_Volume_Start[4]);
                            }
                        }
                        return;
                    }
                }

                // Beyond 90 entries nothing is queued.
                if (_Sleep_Stages.Count > 90)
                {
                    return;
                }


                // 3.1.2 读取脑活动水平、情绪水平、焦虑水平、抑郁水平、疲劳水平、状态水平、组康水平，按水平升序排序
                List<int> lst_Layer1_Data = new List<int>();
                // In the full selection, eight dimensions numbered 1 to 8, each with a level, are
                // ranked by level, and the two lowest not picked last time are chosen.
                StateData m = new StateData();
                List<StateData> lst_StateData_Level_1 = new List<StateData>();
                List<StateData> lst_StateData_Level_2 = new List<StateData>();
                List<StateData> lst_StateData_Broadcast = new List<StateData>();


                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.Brain_Activity_Level); // 脑活动水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.Emotional_Level); // 情绪水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.Anxiety_Level); // 焦虑水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.Depression_Level); // 抑郁水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.Fatigue_Level); // 疲劳水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.State_Level); // 状态水平
                lst_Layer1_Data.Add(_sleepDate_Stages.Hand_Info.ZuKang_Level); // 组康水平
                // Dimension 8 comes from Bm_Num: level 1 when it is from 3 to 5 inclusive, else
                // level 5, so it sorts early only in that range.
                if ((_sleepDate_Stages.Hand_Info.Bm_Num >= 3) && (_sleepDate_Stages.Hand_Info.Bm_Num <= 5))
                {
                    lst_Layer1_Data.Add(1);
                }
                else
                {
                    lst_Layer1_Data.Add(5);// 审美疲劳计数
                }

                for (i = 0; i < lst_Layer1_Data.Count; i++)
                {
                    m = new StateData();
                    m.Index = i + 1;
                    m.State = lst_Layer1_Data[i];
                    lst_StateData_Level_1.Add(m);
                }
                // OrderBy is a stable sort, so equal levels keep index order. Example: dimensions
                // 1 and 3 both at level 2 sort 1 before 3.
                lst_StateData_Level_2 = lst_StateData_Level_1.OrderBy(x => x.State).ToList();

                // 3.2.2：将上述排序的前2个维度写入历史播放列表
                if (lst_StateData_History.Count == 0)
                {
                    // On the first full selection the two lowest-ranked dimensions are taken as
                    // they are.
                    for (i = 0; i < 2; i++)
                    {
                        lst_StateData_History.Add(lst_StateData_Level_2[i]);
                        lst_StateData_Broadcast.Add(lst_StateData_Level_2[i]);
                    }
                }
                else
                {
                    // Later, entries equal in both index and level to last time's two picks are
                    // dropped first, so the same dimension at an unchanged level is not repeated
                    // back to back. At most two of the eight are removed, which leaves enough for
                    // two picks; the history is then replaced by the new pair.
                    for (i = 0; i < 2; i++)
                    {
                        lst_StateData_Level_2.RemoveAll(x => (x.State == lst_StateData_History[i].State) && (x.Index == lst_StateData_History[i].Index));
                    }
                    lst_StateData_History.Clear();
                    for (i = 0; i < 2; i++)
                    {
                        lst_StateData_History.Add(lst_StateData_Level_2[i]);
                        lst_StateData_Broadcast.Add(lst_StateData_Level_2[i]);
                    }
                }



                // Dimensions 6 and 8 are never broadcast alongside another one. Because the pair
                // is in ascending order, a 6 or 8 in first place survives alone only when its
                // level is strictly lower; on a tie it is the one dropped.
                if (lst_StateData_Broadcast.Count > 1)
                {
                    if (lst_StateData_Broadcast[0].Index == 6)
                    {
                        if (lst_StateData_Broadcast[0].State < lst_StateData_Broadcast[1].State)
                        {
                            lst_StateData_Broadcast.RemoveAt(1);
                        }
                        else
                        {
                            lst_StateData_Broadcast.RemoveAt(0);
                        }
                    }
                }
                if (lst_StateData_Broadcast.Count > 1)
                {
                    if (lst_StateData_Broadcast[0].Index == 8)
                    {
                        if (lst_StateData_Broadcast[0].State < lst_StateData_Broadcast[1].State)
                        {
                            lst_StateData_Broadcast.RemoveAt(1);
                        }
                        else
                        {
                            lst_StateData_Broadcast.RemoveAt(0);
                        }
                    }
                }



                // In ascending order the second level cannot be below the first, so a 6 or 8 in
                // second place is always the one removed. Example: dimension 3 at level 2 paired
                // with dimension 8 at level 2 leaves only dimension 3.
                if (lst_StateData_Broadcast.Count > 1)
                {
                    if (lst_StateData_Broadcast[1].Index == 6)
                    {
                        if (lst_StateData_Broadcast[1].State < lst_StateData_Broadcast[0].State)
                        {
                            lst_StateData_Broadcast.RemoveAt(0);
                        }
                        else
                        {
                            lst_StateData_Broadcast.RemoveAt(1);
                        }
                    }
                }
                if (lst_StateData_Broadcast.Count > 1)
                {
                    if (lst_StateData_Broadcast[1].Index == 8)
                    {
                        if (lst_StateData_Broadcast[1].State < lst_StateData_Broadcast[0].State)
                        {
                            lst_StateData_Broadcast.RemoveAt(0);
                        }
                        else
                        {
                            lst_StateData_Broadcast.RemoveAt(1);
                        }
                    }
                }


                // When a pair remains and the first level is below 4, a second entry at level 4 is
                // dropped. Example: levels 2 and 4 leave one clip, while levels 3 and 3 keep both.
                if (lst_StateData_Broadcast.Count > 1)
                {
                    if ((lst_StateData_Broadcast[0].State < 4) && (lst_StateData_Broadcast[1].State == 4))
                    {
                        lst_StateData_Broadcast.RemoveAt(1);
                    }
                }


                // 3.a.2：播放语音
                List<Sleep_Audio> Level_1 = new List<Sleep_Audio>();
                List<Sleep_Audio> Level_2 = new List<Sleep_Audio>();
                Random Rand = new Random();
                int Rand_Num = 0;

                // Each kept dimension maps to clips of type "AI" whose group is "index.level", for
                // example "3.2". One clip is drawn at random from those, and a dimension with no
                // matching clip adds nothing.
                for (i = 0; i < lst_StateData_Broadcast.Count; i++)
                {
                    Level_1 = new List<Sleep_Audio>();
                    Level_1 = _Sleep_Audio.Where(t => (
                    (t.audio_type == "AI") &&
                    (t.audio_group == (lst_StateData_Broadcast[i].Index.ToString() + "." + lst_StateData_Broadcast[i].State.ToString()))
                    )).ToList().OrderBy(x => x.serial_number).ToList();

                    if (Level_1.Count > 0)
                    {
                        Rand_Num = Rand.Next(0, Level_1.Count);
                        Level_2.Add(Level_1[Rand_Num]);
                    }
                }

                // When at least one clip was found and the history holds 31 to 90 entries, track 5
                // is lowered by 0.03 before playing. Each full selection at 42, 54 and 78
                // therefore plays quieter than the last, while selections up to 30 entries keep
                // the volume.
                if (Level_2.Count > 0)
                {
                    if ((_Sleep_Stages.Count > 30) && (_Sleep_Stages.Count <= 60))
                    {
                        _Audio_Volume[4] = Math.Round(_Audio_Volume[4] - 0.03, 2);
                    }
                    else if ((_Sleep_Stages.Count > 60) && (_Sleep_Stages.Count <= 90))
                    {
                        _Audio_Volume[4] = Math.Round(_Audio_Volume[4] - 0.03, 2);
                    }
                }


                // Clips are chained on track 5, each starting one second after the previous clip's
                // duration ends. Example: a first clip of duration 12 at second 0 puts the second
                // at 13.
                int Index = 0;
                for (i = 0; i < Level_2.Count; i++)
                {
                    Audio_Play_Change(5, Index, Level_2[i].audio_name, _Audio_Volume[4]);
                    Index = Index + Level_2[i].duration + 1;

                    // Screen text is looked up by the clip's group, one line per queued clip.
                    lst_AI_Screen_Display.Add(AI_Screen_Display[Level_2[i].audio_group]);
                }
            }
            catch (Exception ex)
            {
                // The exception text stays in a local. The display list is cleared, but play
                // commands already appended to _return are kept.
                string eMsg = ex.ToString();
                lst_AI_Screen_Display.Clear();
            }
        }
    }
}
