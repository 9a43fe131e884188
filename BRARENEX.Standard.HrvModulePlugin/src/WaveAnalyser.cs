using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BRARENEX.Standard.HrvModulePlugin.Models;
using BRARENEX.Standard.HrvModulePlugin.ViewModels;
using BRARENEX.Standard.WaveCalculatorPlugin;

namespace BRARENEX.Standard.HrvModulePlugin
{
    /// <summary>
    /// Analyses the wave of HRV snapshots, one per calculation step, over the last WINDOW_SIZE of
    /// them. For each value it uses, missing steps are filled with the value before them
    /// (GetMissValue), outliers are clamped to the range and to the window mean ± RANGE_LIMIT
    /// standard deviations (GetNoOutlier), and the trend (mean) of the cleaned wave is scored:
    /// Depression from RMSSD and MentalFatigue from SDNN, each against the reference for the
    /// user's age and gender (1 from 80 % of it up, 2 from 50 %, 3 below); VisualFatigue from
    /// LFnorm (1 below 65, 2 below 80, 3 from 80, the LFn bands the feedback assessment uses).
    /// Scores stay null while the window holds no step with data. Snapshots are queued by AddHrv
    /// and analysed on a worker that Start begins and Dispose ends; OnAnalyzeCompleted is raised on
    /// that worker.
    /// </summary>
    public class WaveAnalyser : IDisposable
    {
        /// <summary>
        /// 30 steps of 10 seconds: the five minutes of a short-term HRV record.
        /// </summary>
        private const int WINDOW_SIZE = 30;
        private const double RANGE_LIMIT = 3;

        /// <summary>
        /// Short-term resting references at 20 years of age; both fall 1 % a year after 20, to no
        /// less than 40 %. Women's RMSSD reference is 10 % higher, as vagal HRV is in women.
        /// </summary>
        private const double SDNN_REFERENCE = 50;
        private const double RMSSD_REFERENCE = 42;

        private readonly WaveAnalyseOption _option;
        private readonly IWaveCalculator _calculator;
        private readonly WaveRange _range;
        private readonly int _age;
        private readonly Gender _gender;
        private readonly BlockingCollection<Hrv> _input = new BlockingCollection<Hrv>();
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();
        private readonly List<Hrv> _window = new List<Hrv>();
        private int _addedSinceResult;

        public WaveAnalyser(WaveAnalyseOption option, IWaveCalculator calculator, WaveRange range, int age, Gender gender)
        {
            _option = option;
            _calculator = calculator;
            _range = range;
            _age = age;
            _gender = gender;
        }

        public event EventHandler<WaveResult> OnAnalyzeCompleted;

        public void Start()
        {
            Task.Factory.StartNew(Run, TaskCreationOptions.LongRunning);
        }

        public void AddHrv(Hrv hrv)
        {
            _input.Add(hrv);
        }

        /// <summary>
        /// Ends the worker; snapshots still queued are dropped.
        /// </summary>
        public void Dispose()
        {
            _input.CompleteAdding();
            _cancellation.Cancel();
        }

        private void Run()
        {
            try
            {
                foreach (var hrv in _input.GetConsumingEnumerable(_cancellation.Token))
                {
                    _window.Add(hrv);
                    if (_window.Count > WINDOW_SIZE)
                    {
                        _window.RemoveAt(0);
                    }

                    _addedSinceResult++;
                    if (_option.IsRealTime || _addedSinceResult >= WINDOW_SIZE)
                    {
                        _addedSinceResult = 0;
                        OnAnalyzeCompleted?.Invoke(this, Analyse());
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
        }

        private WaveResult Analyse()
        {
            var result = new WaveResult();
            var sdnn = GetTrend(h => h.Sdnn, _range.SdnnBottom, _range.SdnnTop);
            var rmssd = GetTrend(h => h.Rmssd, _range.RmssdBottom, _range.RmssdTop);
            var lfnorm = GetTrend(h => h.Lfnorm, _range.LfnormBottom, _range.LfnormTop);

            var ageFactor = Math.Max(0.4, 1 - 0.01 * Math.Max(0, _age - 20));
            if (rmssd.HasValue)
            {
                var reference = RMSSD_REFERENCE * ageFactor * (_gender == Gender.Female ? 1.1 : 1);
                result.Depression = GetLevelBelowReference(rmssd.Value / reference);
            }
            if (sdnn.HasValue)
            {
                result.MentalFatigue = GetLevelBelowReference(sdnn.Value / (SDNN_REFERENCE * ageFactor));
            }
            if (lfnorm.HasValue)
            {
                result.VisualFatigue = (sbyte)(lfnorm.Value >= 80 ? 3 : lfnorm.Value >= 65 ? 2 : 1);
            }
            return result;
        }

        private static sbyte GetLevelBelowReference(double ratio)
        {
            return (sbyte)(ratio >= 0.8 ? 1 : ratio >= 0.5 ? 2 : 3);
        }

        /// <summary>
        /// Mean of the cleaned wave of one value; null when no step of the window has it. Steps
        /// before the first one with the value are left out, as there is nothing to fill them
        /// with.
        /// </summary>
        private double? GetTrend(Func<Hrv, double> select, double bottom, double top)
        {
            var values = new List<double>();
            foreach (var hrv in _window)
            {
                var value = select(hrv);
                var hasData = hrv.MeanHr >= _range.MeanHrBottom && hrv.MeanHr <= _range.MeanHrTop;
                if (hasData && value >= bottom && value <= top)
                {
                    values.Add(value);
                }
                else if (values.Count > 0)
                {
                    values.Add(_calculator.GetMissValue(values.ToArray(), bottom, top).Value);
                }
            }

            if (values.Count == 0)
            {
                return null;
            }

            var wave = values.ToArray();
            var mean = _calculator.GetTrend(wave).Value;
            // GetVariance gives the variance, or null for a single step; its root is the standard
            // deviation.
            var std = Math.Sqrt(_calculator.GetVariance(wave) ?? 0);
            return _calculator.GetTrend(_calculator.GetNoOutlier(wave, bottom, top, mean, std, RANGE_LIMIT));
        }
    }
}
