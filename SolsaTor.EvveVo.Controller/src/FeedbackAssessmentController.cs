/*
 * Runs one sleep feedback session. It builds a FeedbackAssessment from the user's last seven days
 * of reports and the audio JSON from AudioVersionController. The audio plans it produces become
 * downloads and playback through an AudioController that is recreated at each phase. Init must run
 * before StartAsync, and StartAsync must set ProcessController before AddData or StopAsync, which
 * publish EventBus events stamped with its position. StopAsync waits on a token that the
 * assessment's stop handler completes after playing the closing plans and recording StopTime.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using EvveVo.DAL;
using BRARENEX.Plugin.Audio.Interface;
using BRARENEX.Sleep.Feedback.Upgrade;
using static BRARENEX.Sleep.Feedback.Upgrade.FeedbackParameter;
using SolsaTor.Core.Audio;
using SolsaTor.Core.Web;
using SolsaTor.EvveVo.Controller.DAL;
using SolsaTor.EvveVo.Controller.Listeners;
using SelreLix.Core;
using SelreLix.Core.Audio;
using SelreLix.Core.Events;
using SelreLix.MindBody.Core;
using Newtonsoft.Json;

namespace SolsaTor.EvveVo.Controller
{
    public class FeedbackAssessmentController : IDisposable
    {
        #region static constructor
        /// <summary>
        /// Runs before the class is first used, so AudioVersionController.Instance exists, built
        /// from this class's assembly resources, when a session reads audio content.
        /// </summary>
        static FeedbackAssessmentController()
        {
            AudioVersionController.CreateInstance(typeof(FeedbackAssessmentController).Assembly);
        }
        #endregion
        #region —— Public Properties ————————————————————

        public IAudioController AudioController { get; protected set; }

        public FeedbackAssessment FeedbackAssessment { get; private set; }

        public DefaultProcessController ProcessController { get; protected set; }
        
        /// <summary>
        /// Stays -1 until the stop handler runs; it then holds the handler's stop time, or 0 when
        /// none was given.
        /// </summary>
        public int StopTime { get; private set; } = -1;
        
        /// <summary>
        /// Restarted when a positive stop time arrives and stopped by AwakenAsync, so it measures
        /// time since that stop.
        /// </summary>
        public Stopwatch Stopwatch { get; private set; } = new Stopwatch();

        #endregion
        #region —— Constructor & Fields ————————————————————

        protected SleepAssessmentDeviceType _deviceType;
        protected IAudioManager _audioManager;
        /// <summary>
        /// StopAsync resets it and the stop handler completes it, letting StopAsync await the end
        /// of an async void event handler.
        /// </summary>
        protected WaitActionCompletedToken _waitActionCompleted = new WaitActionCompletedToken();

        public FeedbackAssessmentController(SleepAssessmentDeviceType deviceType, IAudioManager audioManager)
        {
            _deviceType = deviceType;
            _audioManager = audioManager;
        }

        #endregion
        #region —— Feedback Assessment methods ————————————————————

        private async Task<string> InitializeAndStartFeedbackAssessment(List<SleepSummaryData> vHistorySleepData, UserInfo userInfo)
        {
            // This can throw FileNotFoundException when it falls back to local files that are
            // missing.
            WebAPIResponse<AudioVersionVerifyResp> audioContent = await AudioVersionController.Instance.GetAudioContentAsync();
            // Only a non-success code yields an error message here; after success the result is
            // empty when there are no initial plans, otherwise it is the download's error text.
            if (audioContent.Code == ErrorCode.Success)
            {
                FeedbackAssessment = new FeedbackAssessment(userInfo
                    , audioContent.Response.audioJson
                    , vHistorySleepData
                    , new SleepSummaryData { start_time = DateTime.Now }
                    , true
                    , false
                    , (int)_deviceType
                    , audioContent.Response.aiJson
                    , audioContent.Response.volumeJson);
                // The initial plan's audio is downloaded here but not played; playback starts in
                // StartAsync.
                var initPlan = FeedbackAssessment.Initialization();
                if (initPlan?.AudioPlans?.Count > 0)
                {
                    return await DownloadAudio(initPlan.AudioPlans);
                }
            }
            else
            {
                return $"Audio content request failed: {audioContent.Code}";
            }
            return string.Empty;
        }

        protected virtual async Task<List<SleepSummaryData>> GetLatestSleepSummaryDataAsync()
        {
            // Reads reports from the last seven days; the method is virtual so a derived class can
            // supply other history.
            var mattressReports = await EvveVoDbContext.Instance.GetLatestReports(DateTime.Now.Subtract(TimeSpan.FromDays(7)));
            // out_of_bed_avg counts periodJson entries whose status is Leave, e.g. two Leave
            // entries among five give 2.
            return mattressReports.Select(mattressReport => new SleepSummaryData
            {
                breath_avg = mattressReport.breathAvg,
                cough_avg = mattressReport.coughAvg,
                heart_avg = mattressReport.heartAvg,
                move_avg = mattressReport.moveAvg,
                out_of_bed_avg = JsonConvert.DeserializeObject<List<StatusData1>>(mattressReport.periodJson).Count(s => s.status == (int)SleepStage.Leave),
                period_data = mattressReport.periodData,
                trans_avg = mattressReport.transAvg,
                sleep_hour = mattressReport.sleepHour,
                start_time = mattressReport.startTime,
                end_time = mattressReport.endTime
            }).ToList();
        }

        public async Task<string> Init(UserInfo userInfo)
        {
            // Any previous audio controller is released before a fresh one is made, so Init can
            // start a new session.
            DisposeAudioController();
            InitializeAudioController();

            var vHistorySleepData = await GetLatestSleepSummaryDataAsync();

            string vErrMessage = await InitializeAndStartFeedbackAssessment(vHistorySleepData, userInfo);

            // On failure both owned objects are released; the stop handler is hooked only for a
            // session that initialised.
            if (!string.IsNullOrEmpty(vErrMessage))
            {
                DisposeAudioController();
                DisposeFeedbackAssessment();
            }
            else
                FeedbackAssessment.Sleep_Feedback_Event_Stop += FeedbackAssessment_Sleep_Feedback_Event_Stop;
            return vErrMessage;
        }



        public async Task<bool> StartAsync(DefaultProcessController processController)
        {
            // Must be set before AddData, StopAsync or the stop handler, which read its position
            // for the published events.
            ProcessController = processController;

            // Plays what Init downloaded; true means the player reported no error.
            string errMessage = await PlayAudio();

            return string.IsNullOrEmpty(errMessage);
        }

        private void DisposeFeedbackAssessment()
        {
            if (FeedbackAssessment != null)
            {
                FeedbackAssessment.Sleep_Feedback_Event_Stop -= FeedbackAssessment_Sleep_Feedback_Event_Stop;
                FeedbackAssessment.Dispose();
                FeedbackAssessment = null;
            }
        }

        #endregion
        #region —— AudioController methods ————————————————————

        protected IAudioController InitializeAudioController()
        {
            AudioController = new AudioController(_audioManager);
            AudioController.Init(RestAPIHelper.URI_HTTP.Replace("www.", ""));

            return AudioController;
        }

        protected void DisposeAudioController()
        {
            if (AudioController != null)
            {
                AudioController.Dispose();
                AudioController = null;
            }
        }

        protected virtual Task<string> DownloadAudio(List<AudioPlan> audioPlans)
        {
            return AudioController.DownloadAudioAsync(JsonConvert.SerializeObject(audioPlans));
        }

        protected Task<string> PlayAudio()
        {
            return AudioController.PlayAudioAsync();
        }

        #endregion
        #region —— Event handling ————————————————————

        public async Task<string> AddData(SleepDate_Stages sleepDate_Stages)
        {
            // Publishes the input stages, asks the assessment for a plan and publishes it, then
            // downloads and plays the audio only when there is no error and at least one plan;
            // playback is skipped if the download reports an error.
            EventBus.Instance.Publish(new FeedbackAssessmentInputEvent
            {
                TimeSpan = ProcessController.CalcPosition,
                Stages = sleepDate_Stages
            });
            var result = FeedbackAssessment.Get_Audio_Plant(sleepDate_Stages);

            EventBus.Instance.Publish(new FeedbackAssessmentOutputEvent
            {
                TimeSpan = ProcessController.CalcPosition,
                ScreenDisplays = result
            });
            if (string.IsNullOrEmpty(result.ErrMessage) 
                && result.AudioPlans?.Count > 0)
            {
                string err = await AudioController.DownloadAudioAsync(JsonConvert.SerializeObject(result.AudioPlans));
                if (string.IsNullOrEmpty(err))
                {
                    await AudioController.PlayAudioAsync();
                }
            }

            // Display lines are joined with spaces, e.g. "a" and "b" give "a b", and are returned
            // even when audio was skipped.
            return result.Screen_Displays.Count > 0 
                ? string.Join(" ", result.Screen_Displays) 
                : string.Empty;
        }

        public async Task StopAsync(SleepSummaryData sleepSummaryData)
        {
            // Resetting first keeps the wait below from returning on a completion left by an
            // earlier stop.
            _waitActionCompleted.Reset();
            // Sessions shorter than the uploader's minimum are not evaluated; only the audio is
            // released and nothing is awaited.
            if ((sleepSummaryData.end_time.Subtract(sleepSummaryData.start_time)) >= EvveVoReportUploader.Instance.MinUploadDuration)
            {
                EventBus.Instance.Publish(new FeedbackAssessmentStopInputEvent
                {
                    TimeSpan = ProcessController.Position,
                    SleepSummaryData = sleepSummaryData,
                });
                FeedbackAssessment.Sleep_Evaluate(sleepSummaryData);
                // Returns only when the stop handler completes the token.
                await _waitActionCompleted.Wait();
            }
            else
            {
                DisposeAudioController();
            }
        }
        
        protected virtual async void FeedbackAssessment_Sleep_Feedback_Event_Stop(List<AudioPlan> _return, int? _StopTime = null)
        {
            // Unhooked first so a repeated stop event does not run this handler again.
            FeedbackAssessment.Sleep_Feedback_Event_Stop -= FeedbackAssessment_Sleep_Feedback_Event_Stop;

            // The session's player is released; a new one is made only if there are closing plans
            // to play.
            DisposeAudioController();

            EventBus.Instance.Publish(new FeedbackAssessmentStopOutputEvent
            {
                TimeSpan = ProcessController.Position,
                AudioPlans = _return,
                StopTime = _StopTime.HasValue ? _StopTime.Value : 0
            });

            if (_return != null && _return.Count > 0)
            {
                InitializeAudioController();

                string errMessage = await DownloadAudio(_return);

                if (string.IsNullOrEmpty(errMessage))
                {
                    await PlayAudio();
                }
            }

            // A positive stop time is kept and the stopwatch restarted; null or non-positive
            // values set StopTime to 0 and leave the stopwatch as it was.
            if (_StopTime.HasValue && _StopTime.Value > 0)
            {
                StopTime = _StopTime.Value;
                Stopwatch.Restart();
            }
            else
            {
                StopTime = 0;
            }

            // Releases the wait in StopAsync after any closing playback has been awaited.
            _waitActionCompleted.Complete(true);
        }

        #endregion
        public async Task AwakenAsync(bool isBell, int time)
        {
            // Stopping freezes the time elapsed since the stop; the player is then replaced before
            // the wake-up plan is fetched.
            Stopwatch.Stop();
            DisposeAudioController();
            InitializeAudioController();

            // Needs the FeedbackAssessment from a successful Init.
            var audioPlans = FeedbackAssessment.Awaken_Plan(isBell, time);

            if (audioPlans?.Count > 0)
            {
                string vErrMessage = await AudioController.DownloadAudioAsync(JsonConvert.SerializeObject(audioPlans));

                if (string.IsNullOrEmpty(vErrMessage))
                {
                    await AudioController.PlayAudioAsync();
                }
            }
        }

        /// <summary>
        /// Releases the player, then the assessment, which also unhooks the stop handler; each step
        /// does nothing if already released.
        /// </summary>
        public void Dispose()
        {
            DisposeAudioController();
            DisposeFeedbackAssessment();
        }
    }
}
