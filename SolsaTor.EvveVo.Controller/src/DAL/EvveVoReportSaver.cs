/*
 * Accumulates one sleep report across a session and persists it. Start resets every list and
 * stamps the report header, and must run before Update. Update turns each elapsed offset into a
 * clock time through ConvertTimeSpan and appends heart, breath, stage, movement, turn-over, cough
 * and warning entries. UpdatePeriod merges repeated stages into segments and keeps per-stage and
 * sleep totals. SaveAsync serializes that state into the report and stores it. The static
 * SaveFinal instead takes segments and point strings from a finished device report, recomputes
 * totals from them, marks the report complete and inserts or updates it.
 */
using EvveVo.DAL;
using SolsaTor.Core.DAL;
using SolsaTor.Core.Report;
using SolsaTor.Core.Report.Enums;
using SolsaTor.EvveVo.Controller.Listeners;
using BRARENEX.Sleep;
using SelreLix.Core.Events;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolsaTor.EvveVo.Controller.DAL
{
    /// <summary>
    /// Builds one night's report incrementally from periodic updates and writes it through
    /// EvveVoDbContext. Times kept in the series are clock times of day, wrapping past midnight.
    /// </summary>
    public class EvveVoReportSaver : ReportSaverBase<SleepReport>
    {
        /// <summary>
        /// Absolute start of the night; SaveInner adds the elapsed position to it to get the report
        /// end time.
        /// </summary>
        private DateTime _startTime;

        /// <summary>
        /// Start's time of day cut to whole seconds; ConvertTimeSpan adds offsets to it, and it
        /// opens the first stage segment and seeds the heart and breath series.
        /// </summary>
        private TimeSpan _timeOfDay;

        /// <summary>
        /// Length of one update; each Update adds exactly this much to the current stage total and,
        /// for sleep stages, to _sleepTime.
        /// </summary>
        private TimeSpan _interval;

        /// <summary>
        /// Open stage segment, the last item of _periodsJson once set; UpdatePeriod extends its end
        /// in place while the stage repeats.
        /// </summary>
        private StatusData1 _lastPeriodJson;

        /// <summary>
        /// Run-length list of stage segments, each holding a stage and a start/end pair of clock
        /// times.
        /// </summary>
        private List<StatusData1> _periodsJson;

        /// <summary>
        /// Total time per stage, one entry per distinct stage value, grown by one interval per
        /// update.
        /// </summary>
        public List<StatusData2> PeriodsData;

        /// <summary>
        /// Time spent in stages from N3 to REM, minus brief sleep segments caught between wake
        /// segments; saved as sleepHour.
        /// </summary>
        private TimeSpan _sleepTime;

        private List<StatusData2> _heartPoints;

        private List<StatusData2> _breathPoints;

        private List<StatusData2> _movePoints;

        private List<StatusData2> _transPoints;

        private List<StatusData1> _coughsJson;

        /// <summary>
        /// Holds bradycardia entries (status 2) and tachycardia entries (status 1) together.
        /// </summary>
        private List<HeartWarnStatusData> _heartWarn;

        private List<StatusData1> _breathWarn;
        /// <summary>
        /// One complex value per Update call, 0 when no sleep parameter arrived.
        /// </summary>
        public List<double> Real_Time_Complex_Collection { get; private set; }

        protected override IAsyncDbContext _dbContext => EvveVoDbContext.Instance;

        /// <summary>
        /// Resets every collection and the report header for a new night; Update and SaveAsync rely
        /// on the lists created here, so this must be called first.
        /// </summary>
        public void Start(
            string uuid,
            string deviceId,
            string deviceVersion,
            DateTime startTime,
            string phoneVersion,
            ReportDeviceType deviceType,
            TimeSpan interval)
        {
            Report.userUuid = uuid;
            Report.mattressId = deviceId;
            Report.startTime = startTime;
            Report.statusJson = JsonConvert.SerializeObject(new List<StatusData2>());
            Report.mattressVersion = deviceVersion;
            Report.phoneVersion = phoneVersion;
            Report.equipmentType = deviceType;
            _startTime = startTime;
            // Dropping milliseconds keeps converted times on whole seconds, e.g. a start at
            // 23:30:15.700 gives 23:30:15.
            this._timeOfDay = new TimeSpan(this._startTime.TimeOfDay.Hours, this._startTime.TimeOfDay.Minutes, this._startTime.TimeOfDay.Seconds);
            _interval = interval;
            this._lastPeriodJson = null;
            this._periodsJson = new List<StatusData1>();
            this.PeriodsData = new List<StatusData2>();
            this._sleepTime = TimeSpan.Zero;
            // Heart and breath series open with a status 0 point at the start time; SaveInner
            // averages only positive values, so these seeds do not lower the averages.
            this._heartPoints = new List<StatusData2>()
      {
        new StatusData2() { status = 0, time = this._timeOfDay }
      };
            this._breathPoints = new List<StatusData2>()
      {
        new StatusData2() { status = 0, time = this._timeOfDay }
      };
            this._movePoints = new List<StatusData2>();
            this._transPoints = new List<StatusData2>();
            this._coughsJson = new List<StatusData1>();
            this._heartWarn = new List<HeartWarnStatusData>();
            this._breathWarn = new List<StatusData1>();
            Real_Time_Complex_Collection = new List<double>();
        }

        /// <summary>
        /// Records one sample taken currentTime after the start. A disconnected mattress stores -1
        /// for heart and breath, which the averages skip; a null sleepParameter counts as Wake and
        /// adds only the vital points and a 0 complex value.
        /// </summary>
        public void Update(
          TimeSpan currentTime,
          SleepParameter sleepParameter,
          double hr,
          double br,
          int hxzt,
          bool connectedMattress)
        {
            TimeSpan convertTime = this.ConvertTimeSpan(currentTime);
            this._heartPoints.Add(new StatusData2()
            {
                status = connectedMattress ? (int)hr : -1,
                time = convertTime
            });
            this._breathPoints.Add(new StatusData2()
            {
                status = connectedMattress ? (int)br : -1,
                time = convertTime
            });
            // A heartMax of 0 means no positive rate has been seen yet, so the first one sets both
            // bounds; rates are truncated to int.
            if (hr > 0.0)
            {
                if (Report.heartMax == 0)
                {
                    Report.heartMax = Report.heartMin = (int)hr;
                }
                else
                {
                    if (Report.heartMax < hr)
                        Report.heartMax = (int)hr;
                    else if (Report.heartMin > hr)
                        Report.heartMin = (int)hr;
                }
            }
            this.UpdatePeriod(sleepParameter == null ? (int)SleepStage.Wake : sleepParameter.Sleep_Stages, convertTime);
            // Bed and SuperBed take the bed complex value; every other device type takes the hand
            // value.
            Real_Time_Complex_Collection.Add(sleepParameter == null ? 0 : (Report.equipmentType == ReportDeviceType.Bed || Report.equipmentType == ReportDeviceType.SuperBed ? sleepParameter.Bed_Real_Time_Complex : sleepParameter.Hand_Real_Time_Complex));
            if (sleepParameter != null)
            {
                // Pillow and ChildrenBed add at most one movement per update, when Hand_Bm_Num
                // exceeds 1, and store no movement points; other types store each bed movement
                // with its clock time and add their count.
                if (Report.equipmentType == ReportDeviceType.Pillow || Report.equipmentType == ReportDeviceType.ChildrenBed)
                {
                    if (sleepParameter.Hand_Bm_Num > 1)
                        Report.moveAvg += 1;
                }
                else
                {
                    if (sleepParameter.Bed_Body_Movement != null && sleepParameter.Bed_Body_Movement.Count > 0)
                    {
                        foreach (var bm in sleepParameter.Bed_Body_Movement)
                            _movePoints.Add(new StatusData2() { status = bm.Body_Movement_Level, time = ConvertTimeSpan(bm.Body_Movement_Time) });
                        Report.moveAvg += sleepParameter.Bed_Body_Movement.Count;
                    }
                }
                // Turn-over, cough and arrhythmia lists are read for every device type; a null or
                // empty list is skipped.
                if (sleepParameter.Bed_Turn_Over != null && sleepParameter.Bed_Turn_Over.Count > 0)
                {
                    foreach (var to in sleepParameter.Bed_Turn_Over)
                        _transPoints.Add(new StatusData2() { status = to.Turn_Over_Level, time = ConvertTimeSpan(to.Turn_Over_Time) });
                    Report.transAvg += sleepParameter.Bed_Turn_Over.Count;
                }
                if (sleepParameter.Bed_Cough != null && sleepParameter.Bed_Cough.Count > 0)
                {
                    foreach (var ch in sleepParameter.Bed_Cough)
                        _coughsJson.Add(new StatusData1() { status = ch.Cough_Level, time = new List<TimeSpan> { this.ConvertTimeSpan(ch.Cough_Time_Start), this.ConvertTimeSpan(ch.Cough_Time_End) } });
                    Report.coughAvg += sleepParameter.Bed_Cough.Count;
                }
                if (sleepParameter.Bed_Sinus_Bradycardia != null && sleepParameter.Bed_Sinus_Bradycardia.Count > 0)
                {
                    foreach (var sb in sleepParameter.Bed_Sinus_Bradycardia)
                    {
                        HeartWarnStatusData heartWarnStatusData = new HeartWarnStatusData()
                        {
                            status = 2,
                            hrTimes = sb.Sinus_Bradycardia_Num,
                            hrAvg = sb.Sinus_Bradycardia_Hr_Ave,
                            hrMax = sb.Sinus_Bradycardia_Hr_Max,
                            hrMin = sb.Sinus_Bradycardia_Hr_Min,
                            time = new List<TimeSpan>() { this.ConvertTimeSpan(sb.Sinus_Bradycardia_Time_Start), this.ConvertTimeSpan(sb.Sinus_Bradycardia_Time_End) }
                        };
                        _heartWarn.Add(heartWarnStatusData);
                    }
                }
                if (sleepParameter.Bed_Sinus_Tachycardia != null && sleepParameter.Bed_Sinus_Tachycardia.Count > 0)
                {
                    foreach (var st in sleepParameter.Bed_Sinus_Tachycardia)
                    {
                        HeartWarnStatusData heartWarnStatusData = new HeartWarnStatusData()
                        {
                            status = 1,
                            hrTimes = st.Sinus_Tachycardia_Num,
                            hrAvg = st.Sinus_Tachycardia_Hr_Ave,
                            hrMax = st.Sinus_Tachycardia_Hr_Max,
                            hrMin = st.Sinus_Tachycardia_Hr_Min,
                            time = new List<TimeSpan>() { this.ConvertTimeSpan(st.Sinus_Tachycardia_Time_Start), this.ConvertTimeSpan(st.Sinus_Tachycardia_Time_End) }
                        };
                        _heartWarn.Add(heartWarnStatusData);
                    }
                }
                // hxzt is a pause length in seconds ending now. For the first warning, a pause
                // longer than the elapsed time is clamped to the night's start, e.g. 45 s reported
                // 30 s in starts at _timeOfDay.
                if (hxzt > 0)
                {
                    TimeSpan startTimeSpan = (this._breathWarn.Count == 0 && hxzt > currentTime.TotalSeconds) ? this._timeOfDay : this.ConvertTimeSpan(currentTime.Subtract(TimeSpan.FromSeconds(hxzt)));
                    this._breathWarn.Add(new StatusData1()
                    {
                        status = 1,
                        time = new List<TimeSpan>() { startTimeSpan, this.ConvertTimeSpan(currentTime) }
                    });
                }
            }
        }

        /// <summary>
        /// Called once per Update, so each call stands for one interval of the given stage.
        /// </summary>
        private void UpdatePeriod(int sleepStage, TimeSpan convertTime)
        {
            // Relies on the numeric order of SleepStage: every value from N3 through REM counts as
            // sleep.
            if (sleepStage >= (int)SleepStage.N3 && sleepStage <= (int)SleepStage.REM)
                this._sleepTime = this._sleepTime.Add(this._interval);
            if (this._lastPeriodJson == null)
            {
                this._lastPeriodJson = new StatusData1()
                {
                    status = sleepStage,
                    time = new List<TimeSpan>() { this._timeOfDay, convertTime }
                };
                this._periodsJson.Add(this._lastPeriodJson);
            }
            else if (this._lastPeriodJson.status == sleepStage)
            {
                // Same stage as the open segment: only its end moves, so runs collapse into one
                // segment.
                this._lastPeriodJson.time[1] = convertTime;
            }
            else
            {
                // Leaving a sleep segment for Wake: if it lasted under 10 minutes and the segment
                // before it was also Wake, its time is taken back out of _sleepTime, so isolated
                // short naps do not count.
                if (sleepStage == (int)SleepStage.Wake && this._periodsJson.Count >= 2 && this._lastPeriodJson.status >= (int)SleepStage.N3 && this._lastPeriodJson.status <= (int)SleepStage.REM)
                {
                    TimeSpan duration;
                    // Segments may cross midnight; e.g. 23:55 to 00:03 gives one day minus 23:55
                    // plus 00:03, which is 8 minutes.
                    if (this._lastPeriodJson.time[1] > this._lastPeriodJson.time[0])
                    {
                        duration = this._lastPeriodJson.time[1].Subtract(this._lastPeriodJson.time[0]);
                    }
                    else
                    {
                        duration = TimeSpan.FromDays(1.0).Subtract(this._lastPeriodJson.time[0]).Add(this._lastPeriodJson.time[1]);
                    }
                    if (duration < TimeSpan.FromMinutes(10.0) && this._periodsJson[this._periodsJson.Count - 2].status == (int)SleepStage.Wake)
                    {
                        this._sleepTime = this._sleepTime.Subtract(duration);
                    }
                }
                // A new segment starts where the previous one ended, so segments stay contiguous.
                this._lastPeriodJson = new StatusData1()
                {
                    status = sleepStage,
                    time = new List<TimeSpan>() { this._lastPeriodJson.time[1], convertTime }
                };
                this._periodsJson.Add(this._lastPeriodJson);
            }

            // The found entry is an object held in the list, so adding to its time changes the
            // stored total; a stage seen for the first time starts at one interval.
            StatusData2 stageTotal = this.PeriodsData.FirstOrDefault((p => p.status == sleepStage));
            if (stageTotal != null)
            {
                stageTotal.time = stageTotal.time.Add(this._interval);
            }
            else
                this.PeriodsData.Add(new StatusData2()
                {
                    status = sleepStage,
                    time = new TimeSpan(this._interval.Ticks)
                });
        }

        /// <summary>
        /// Writes the running state as a partial report; position is the elapsed time since start.
        /// </summary>
        public async Task SaveAsync(TimeSpan position)
        {
            await SaveInner(position);
        }

        public Task SaveFinal(TimeSpan position, MattressReportBase mattressReport)
        {
            return SaveFinal(_dbContext, Report, mattressReport, position);
        }

        /// <summary>
        /// When finalReport is null, only the completion flag, end time and store step happen. The
        /// end time is set only for a non-zero position, relative to report.startTime.
        /// </summary>
        internal static async Task SaveFinal(IAsyncDbContext dbContext, SleepReport report, MattressReportBase finalReport, TimeSpan position = default)
        {
            if (finalReport != null)
            {
                if (!string.IsNullOrEmpty(finalReport.period_json))
                {
                    // Any failure while parsing or summing is swallowed; periodJson, periodData
                    // and sleepHour are assigned only at the end, so they keep their previous
                    // values.
                    try
                    {
                        List<StatusData1> periodsJson = JsonConvert.DeserializeObject<List<StatusData1>>(finalReport.period_json);
                        List<StatusData2> periodsData = new List<StatusData2>();
                        TimeSpan sleepTime = TimeSpan.Zero;
                        // Totals come from the segments' own start and end times, not from update
                        // counts.
                        for (int i = 0; i < periodsJson.Count; ++i)
                        {
                            TimeSpan duration = EvveVoReportSaver.SubtractTimeSpan(periodsJson[i].time[0], periodsJson[i].time[1]);
                            StatusData2 periodData = periodsData.FirstOrDefault((p => p.status == periodsJson[i].status));
                            if (periodData != null)
                                periodData.time = periodData.time.Add(duration);
                            else
                                periodsData.Add(new StatusData2()
                                {
                                    status = periodsJson[i].status,
                                    time = duration
                                });
                            // A sleep segment counts unless it sits strictly between two Wake
                            // segments and lasts under 10 minutes; the first and last segments
                            // always count, like the rule UpdatePeriod applies on each change to
                            // Wake.
                            if (periodsJson[i].status >= (int)SleepStage.N3 && periodsJson[i].status <= (int)SleepStage.REM && (i <= 0 || i >= periodsJson.Count - 1 || periodsJson[i - 1].status != (int)SleepStage.Wake || periodsJson[i + 1].status != (int)SleepStage.Wake || !(duration < TimeSpan.FromMinutes(10.0))))
                                sleepTime = sleepTime.Add(duration);
                        }
                        report.periodJson = finalReport.period_json;
                        report.periodData = JsonConvert.SerializeObject(periodsData);
                        report.sleepHour = (float)sleepTime.TotalHours;
                    }
                    catch (Exception)
                    {
                    }
                }
                // Each point and warning string replaces the report's value only when non-empty.
                if (!string.IsNullOrEmpty(finalReport.heart_points))
                    report.heartPoints = finalReport.heart_points;
                if (!string.IsNullOrEmpty(finalReport.breath_points))
                    report.breathPoints = finalReport.breath_points;
                if (!string.IsNullOrEmpty(finalReport.heart_warn))
                    report.heartWarn = finalReport.heart_warn;
                if (!string.IsNullOrEmpty(finalReport.breath_warn))
                    report.breathWarn = finalReport.breath_warn;
                if (!string.IsNullOrEmpty(finalReport.move_points))
                {
                    report.movePoints = finalReport.move_points;
                    try
                    {
                        // The movement count becomes the number of move points; if parsing fails
                        // the string is still kept and moveAvg is unchanged.
                        List<StatusData2> movePoints = JsonConvert.DeserializeObject<List<StatusData2>>(finalReport.move_points);
                        report.moveAvg = movePoints.Count;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            report.CalculateDataCompleted = true;
            if (position != TimeSpan.Zero)
                report.endTime = report.startTime.Add(position);
            if (report.Id == 0L)
                await dbContext.InsertEntityAsync(report);
            else
                await dbContext.UpdateEntityAsync(report);
        }

        /// <summary>
        /// Serializes every running collection into the report, then stores it through the base
        /// class's SaveAsync.
        /// </summary>
        private async Task SaveInner(TimeSpan position)
        {
            Report.endTime = this._startTime.Add(position);
            Report.periodJson = JsonConvert.SerializeObject(_periodsJson);
            Report.periodData = JsonConvert.SerializeObject(PeriodsData);
            // Only positive values are averaged, leaving out the 0 seed and the -1 marks; with
            // none, heartAvg keeps its previous value. The average is truncated, e.g. 71, 72, 72
            // gives 71.
            List<StatusData2> validHeartPoints = this._heartPoints.Where((h => h.status > 0)).ToList();
            if (validHeartPoints.Count > 0)
                this.Report.heartAvg = (int)validHeartPoints.Average((h => h.status));
            // The full series, seeds and -1 marks included, is stored in the compact
            // times;statuses form.
            Report.heartPoints = ConvertPoints(_heartPoints);
            IEnumerable<StatusData2> validBreathPoints = this._breathPoints.Where((b => b.status > 0));
            if (validBreathPoints.Count() > 0)
                this.Report.breathAvg = (int)validBreathPoints.Average((b => b.status));
            Report.breathPoints = ConvertPoints(_breathPoints);
            Report.sleepHour = (float)_sleepTime.TotalHours;
            Report.movePoints = JsonConvert.SerializeObject(_movePoints);
            Report.positionJson = JsonConvert.SerializeObject(_transPoints);
            Report.coughJson = JsonConvert.SerializeObject(_coughsJson);
            Report.heartWarn = JsonConvert.SerializeObject(_heartWarn);
            Report.breathWarn = JsonConvert.SerializeObject(_breathWarn);
            Report.BedRealTimeComplexCollection = JsonConvert.SerializeObject(Real_Time_Complex_Collection);
            await SaveAsync();
        }

        /// <summary>
        /// Maps an offset from the start to a clock time of day, e.g. start 23:30:00 plus 01:00:00
        /// gives 24:30:00, which wraps to 00:30:00. Only when wrapping are the day and milliseconds
        /// dropped.
        /// </summary>
        internal TimeSpan ConvertTimeSpan(TimeSpan currentTime)
        {
            TimeSpan timeSpan = this._timeOfDay.Add(currentTime);
            if (timeSpan.Days >= 1)
                timeSpan = new TimeSpan(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            return timeSpan;
        }

        /// <summary>
        /// Forward distance from originalTime to currentTime across midnight, e.g. 23:50 to 00:20
        /// gives 30 minutes; equal times give zero.
        /// </summary>
        public static TimeSpan SubtractTimeSpan(TimeSpan originalTime, TimeSpan currentTime)
        {
            return originalTime <= currentTime ? currentTime.Subtract(originalTime) : currentTime.Add(TimeSpan.FromDays(1.0)).Subtract(originalTime);
        }

        /// <summary>
        /// Encodes all times, then all statuses, each comma-separated, e.g. 23:30:00,23:31:00;0,72;
        /// a null or empty list gives an empty string.
        /// </summary>
        private string ConvertPoints(List<StatusData2> dataCollection)
        {
            if (dataCollection == null || dataCollection.Count == 0)
                return string.Empty;
            string statuses = string.Empty;
            string times = string.Empty;
            foreach (StatusData2 data in dataCollection)
            {
                times = times + data.time.ToString() + ",";
                statuses = statuses + data.status.ToString() + ",";
            }
            return times.Remove(times.Length - 1) + ";" + statuses.Remove(statuses.Length - 1);
        }

        /// <summary>
        /// Parses the ConvertPoints format back. Input without exactly one ';' gives an empty list,
        /// extra items on the longer side are ignored, and an unparsable pair is published on the
        /// EventBus and skipped.
        /// </summary>
        private List<StatusData2> ConvertStatusData2(string points)
        {
            List<StatusData2> statusData2List = new List<StatusData2>();
            if (string.IsNullOrEmpty(points))
                return statusData2List;
            string[] parts = points.Split(';');
            if (parts.Length != 2)
                return statusData2List;
            string[] times = parts[0].Split(',');
            string[] statuses = parts[1].Split(',');
            int count = Math.Min(times.Length, statuses.Length);
            for (int index = 0; index < count; ++index)
            {
                TimeSpan time;
                int status;
                if (TimeSpan.TryParse(times[index], out time) && int.TryParse(statuses[index], out status))
                {
                    statusData2List.Add(new StatusData2()
                    {
                        time = time,
                        status = status
                    });
                }
                else
                    EventBus.Instance.Publish<ExceptionEvent>(new ExceptionEvent(new Exception("转换StatusData2出错. UserName=" + this.Report.userUuid + ", currentTime=" + times[index] + ", currentStatus=" + statuses[index] + ", points=" + points), "", "ConvertStatusData2"), "");
            }
            return statusData2List;
        }
    }
}
