/*
 * Builds a randomized audio schedule for a sleep feedback session and serves the per-sample audio
 * plan and screen texts. Initialization_Plan_4 sorts _Sleep_Audio into per-type lists ordered by
 * serial_number and randomly picks an NMV variant and group and a BB list. It then clears _return
 * and calls Initialization_Plan_Detailed_4, which schedules tracks through Audio_Play_Change at
 * accumulating time offsets and keys display texts by those same offsets. Get_Audio_Plant is the
 * per-sample entry point: under g_Displays_Lock it adds the data and runs the device-specific
 * calculation. It returns _return and lst_AI_Screen_Display in the shared audioPlan_ScreenDisplays
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep.Feedback.Upgrade
{
    public partial class FeedbackAssessment : FeedbackParameter
    {
        // 创建新数据排程表
        private void Initialization_Plan_4()
        {
            Random rd = new Random(); ;
            // Only vStartTime[1] is read by the detailed plan below, where it shifts the NMV lines
            // and the gap before the VA track.
            vStartTime[1] = 0;
            vStartTime[4] = 5;

            vStartTime[0] = 0;
            vStartTime[2] = 0;
            vStartTime[3] = 0;

            // Each list is filtered by audio_type and ordered by serial_number, so later lookups
            // by serial number and random picks work on a stable order.
            _lst_Audio_SSA = _Sleep_Audio.Where(t => t.audio_type == "SSA").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_ESA = _Sleep_Audio.Where(t => t.audio_type == "ESA").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_PSA = _Sleep_Audio.Where(t => t.audio_type == "PSA").ToList().OrderBy(x => x.serial_number).ToList();


            int intType = 0;
            // Next(1, 9) yields 1 to 8, and the switch maps 1–4 and 5–8 to B, C, D, E, so each
            // letter gets two of the eight outcomes.
            intType = rd.Next(1, 9);
            string strNMVType = "B";
            switch (intType)
            {
                case 1:
                    strNMVType = "B";
                    break;
                case 2:
                    strNMVType = "C";
                    break;
                case 3:
                    strNMVType = "D";
                    break;
                case 4:
                    strNMVType = "E";
                    break;
                case 5:
                    strNMVType = "B";
                    break;
                case 6:
                    strNMVType = "C";
                    break;
                case 7:
                    strNMVType = "D";
                    break;
                case 8:
                    strNMVType = "E";
                    break;
            }             

            // The group count is the number of NMV items whose group contains the letter, divided
            // by 3 with integer division, and the +1 makes it 1-based. With 9 matches the group is
            // 1 to 3. With fewer than 3 matches Next(0, 0) returns 0, giving group 1.
            int intGroup = rd.Next(0, _Sleep_Audio.Where(t => t.audio_type == "NMV" && t.audio_group.Contains(strNMVType)).ToList().Count / 3) + 1;

            // The detailed plan reads serial_number 1, 2 and 3 from this list, so the chosen group
            // is expected to hold those entries.
            _lst_Audio_NMV = _Sleep_Audio.Where(t =>
            t.audio_group.Contains("NMV_" + strNMVType + "_" + intGroup.ToString())).ToList().OrderBy(x => x.serial_number).ToList();

            // While this is false, the detailed plan schedules the serial 3 NMV item on track 5
            // and shows its text.
            is_301_VA = false;
            _lst_Audio_VA = _Sleep_Audio.Where(t => t.audio_type == "VA")
              .ToList().OrderBy(x => x.serial_number).ToList();

            // Values 1 to 10 are possible. Odd values prefer BB group A and even values prefer
            // group B. Each falls back to the other group when the preferred one has no item with
            // audio_hz equal to 3.
            g_Audio_BBT_Type = rd.Next(1, 11);
            int int_audio_hz = 3;

            switch (g_Audio_BBT_Type)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 9:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
                case 2:
                case 4:
                case 6:
                case 8:
                case 10:
                    _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "B" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    if (_lst_Audio_BB.Count == 0)
                    {
                        _lst_Audio_BB = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "A" && t.audio_hz == int_audio_hz).ToList().OrderBy(x => x.serial_number).ToList();
                    }
                    break;
            }
            // TS items are taken without the audio_hz filter.
            _lst_Audio_BB_TS = _Sleep_Audio.Where(t => t.audio_type == "BB" && t.audio_group == "TS").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_E_E_0 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_0").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_1 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_1").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_2 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_2").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_3 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_3").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_4 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_4").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_5 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_5").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_6 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_6").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_E_E_7 = _Sleep_Audio.Where(t => t.audio_type == "E" && t.audio_group == "E_E_7").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_HX_A = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "A").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_Audio_HX_B = _Sleep_Audio.Where(t => t.audio_type == "HX" && t.audio_group == "B").ToList().OrderBy(x => x.serial_number).ToList();

            _lst_Audio_JY = _Sleep_Audio.Where(t => t.audio_type == "JY").ToList().OrderBy(x => x.serial_number).ToList();
            _lst_HXYD = _Sleep_Audio.Where(t => t.audio_type == "HXYD").ToList().OrderBy(x => x.serial_number).ToList();

            // 清空播放列表
            _return.Clear();

            // 判断开始时间，开始分析处理
            Initialization_Plan_Detailed_4();
        }

        /// <summary>
        /// Lays out the opening sequence on one running offset, intAudioPlayTimes. An optional SSA
        /// track plays on track 5, then the NMV serial 1 lines on track 2, a random VA on track 5,
        /// and one random NMV serial 2 line on track 3. Last comes the NMV serial 3 item on track 5
        /// unless is_301_VA is set.
        /// </summary>
        private void Initialization_Plan_Detailed_4()
        {
            int i = 0;

            Random random;

            int j = 0;
            int n = 0;

            List<Sleep_Audio> res = new List<Sleep_Audio>();
            random = new Random(); ;
            int intAudioPlayTimes = 0;

            // A null or empty result skips the SSA track, and the timeline then starts at 0.
            List<Sleep_Audio> g_lstSSA = Start_Sleep_Assessment();
            if (g_lstSSA != null && g_lstSSA.Count > 0)
            {
                i = random.Next(0, g_lstSSA.Count); //随机选择一首曲目
                Audio_Play_Change(5, intAudioPlayTimes, g_lstSSA[i].audio_name, _Audio_Volume_Start[4]);
                // The next item starts 2 after this track ends. A 30-long SSA moves the offset
                // from 0 to 32.
                intAudioPlayTimes += g_lstSSA[i].duration + 2;
            }

            res = new List<Sleep_Audio>();
            res.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == 1).ToList());
            // The serial 1 name is a '|'-separated list, and res[0] requires that entry to exist.
            // Each piece goes to track 2, spaced 60 apart: from offset 32, three pieces start at
            // 32, 92 and 152.
            string[] arrtNMV_L = res[0].audio_name.Split('|');
            for (j = 0; j < arrtNMV_L.Length; j++)
            {
                Audio_Play_Change(2, intAudioPlayTimes + vStartTime[1] + (60 * j), arrtNMV_L[j].ToString(), _Audio_Volume_Start[1]);
            }
            //放松曲播放1预告文本
            g_lstTime_Mode_Displays.Add(intAudioPlayTimes, AI_Mode_Displays["1.1"].ToString());
            // With vStartTime[1] at 0, the offset moves by 5. The VA track therefore starts 5
            // after the first NMV line and overlaps the lines on another track.
            intAudioPlayTimes += (vStartTime[1] + 5);

            //播放 音频预警曲
            i = random.Next(0, _lst_Audio_VA.Count);
            // Next(0, Count) needs at least one VA item, otherwise indexing fails.
            Audio_Play_Change(5, intAudioPlayTimes, _lst_Audio_VA[i].audio_name, _Audio_Volume_Start[4]);

            g_lstTime_Mode_Displays.Add(intAudioPlayTimes, AI_Mode_Displays["1.2"].ToString());

            intAudioPlayTimes += _lst_Audio_VA[i].duration;

            //无明显 V1
            res = new List<Sleep_Audio>();
            res.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == 2).ToList());
            // One '|'-separated piece of the serial 2 name is chosen at random.
            n = random.Next(0, res[0].audio_name.Split('|').Length);
            Audio_Play_Change(3, intAudioPlayTimes, res[0].audio_name.Split('|')[n], _Audio_Volume_Start[2]);
            g_lstTime_Mode_Displays.Add(intAudioPlayTimes, AI_Mode_Displays["1.3"].ToString());
            // A random gap of 2 to 5 separates this line from the next track 5 item.
            intAudioPlayTimes += random.Next(2, 6);

            if (!is_301_VA)
            {
                res = new List<Sleep_Audio>();
                res.AddRange(_lst_Audio_NMV.Where(x => x.serial_number == 3).ToList());
                // For serial 3, the first '|' piece is the audio to play and the second is the
                // display text.
                Audio_Play_Change(5, intAudioPlayTimes, res[0].audio_name.Split('|')[0].ToString(), _Audio_Volume_Start[4]);
                g_lstTime_Mode_Displays.Add(intAudioPlayTimes, res[0].audio_name.Split('|')[1].ToString());
                // Marks when track 5 is free: start plus the item's duration plus a 2 margin.
                _AudioTrack_5_Finish_Times = intAudioPlayTimes + res[0].duration + 2;
            }
            else
            {
                _AudioTrack_5_Finish_Times = intAudioPlayTimes + 2;
            }
        }

        // 该方法是反馈计算的启动方法
        public AudioPlan_ScreenDisplays Get_Audio_Plant(SleepDate_Stages vData)
        {
            try
            {
                // The lock serializes callers, because _return, lst_AI_Screen_Display and
                // audioPlan_ScreenDisplays are shared between calls.
                lock (g_Displays_Lock)
                {
                // 把数据添加到成员变量List中
                AddData(vData);
                switch (_Device_Type)
                {
                    case (int)Device_Type.D3:
                    case (int)Device_Type.D3S:
                        // For D3 and D3S, the calculation runs only when the last _lst_Hand_Hr_Ave
                        // value is neither -1 nor 0. Otherwise both output lists are cleared, so
                        // the caller gets nothing to play or show. An empty list makes Last()
                        // throw, which the catch turns into ErrMessage.
                        if (_lst_Hand_Hr_Ave.Last() != -1 && _lst_Hand_Hr_Ave.Last() != 0)
                        {
                            Feedback_Real_CalculationData();

                            AI_Voice_Interaction();

                        }
                        else
                        {
                            _return.Clear();
                            lst_AI_Screen_Display.Clear();
                        }

                        break;
                    case (int)Device_Type.P1:
                        // P1 runs the calculation without the value check or AI_Voice_Interaction.
                        // T1 changes nothing and returns the lists as they stand.
                        Feedback_Real_CalculationData();
                        break;
                    case (int)Device_Type.T1:
                        break;
                }

                // The same shared object and list instances are returned on every call.
                audioPlan_ScreenDisplays.AudioPlans = _return;
                audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                audioPlan_ScreenDisplays.ErrMessage = "";
                return audioPlan_ScreenDisplays;
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the lock. It clears only the audio plan, keeps the screen
                // displays and returns the full exception text.
                var msg = ex.ToString();
                _return.Clear();
                audioPlan_ScreenDisplays.AudioPlans = _return;
                audioPlan_ScreenDisplays.Screen_Displays = lst_AI_Screen_Display;
                audioPlan_ScreenDisplays.ErrMessage = msg;
                return audioPlan_ScreenDisplays;
            }
        }
    }
}
