using System;
using System.Collections.Generic;
using System.Linq;
using SelreLix.MindBody.HRV.Model;

namespace SelreLix.MindBody.HRV
{
    /// <summary>
    /// Short-term HRV of a series of heartbeat intervals (milliseconds, in beat order).
    /// Time domain: SDNN (spread of the intervals), RMSSD, SDSD and PNN50 (from successive
    /// differences), Poincaré SD1 and SD2. Frequency domain: the interval series is laid on the
    /// beat times, resampled at 4 Hz, its mean removed, Hann-windowed, and its power spectrum
    /// summed over VLF 0.0033–0.04 Hz, LF 0.04–0.15 Hz and HF 0.15–0.4 Hz (ms²); TP is their sum.
    /// </summary>
    internal static class HRVAnalysis
    {
        /// <summary>
        /// Fewer intervals than this give no analysis.
        /// </summary>
        public const int MIN_INTERVAL_COUNT = 10;

        private const double SAMPLE_RATE = 4;
        private const double VLF_LOW = 0.0033;
        private const double LF_LOW = 0.04;
        private const double HF_LOW = 0.15;
        private const double HF_HIGH = 0.4;

        /// <summary>
        /// Writes the indices of <paramref name="intervals"/> into the model and returns true, or
        /// returns false and leaves the model as it was when there are too few intervals.
        /// </summary>
        public static bool Analyse(IList<double> intervals, HRVModel model)
        {
            if (intervals.Count < MIN_INTERVAL_COUNT)
            {
                return false;
            }

            var mean = intervals.Average();
            var sdnn = StandardDeviation(intervals, mean);
            var diffs = new List<double>();
            for (var i = 1; i < intervals.Count; i++)
            {
                diffs.Add(intervals[i] - intervals[i - 1]);
            }
            var rmssd = Math.Sqrt(diffs.Average(d => d * d));
            var sdsd = StandardDeviation(diffs, diffs.Average());

            GetBandPowers(intervals, out var vlf, out var lf, out var hf);

            model.SDNN = sdnn;
            model.RMSSD = rmssd;
            model.SDSD = sdsd;
            model.PNN50 = 100.0 * diffs.Count(d => Math.Abs(d) > 50) / diffs.Count;
            // Poincaré plot widths across and along the identity line.
            model.SD1 = Math.Sqrt(0.5) * sdsd;
            model.SD2 = Math.Sqrt(Math.Max(0, 2 * sdnn * sdnn - 0.5 * sdsd * sdsd));
            model.VLF = (float)vlf;
            model.LF = (float)lf;
            model.HF = (float)hf;
            model.TP = (float)(vlf + lf + hf);
            model.LFNorm = lf + hf > 0 ? (float)(100 * lf / (lf + hf)) : 0;
            model.HFNorm = lf + hf > 0 ? (float)(100 * hf / (lf + hf)) : 0;
            model.LFDivideHF = hf > 0 ? (float)(lf / hf) : 0;
            return true;
        }

        private static double StandardDeviation(IList<double> values, double mean)
        {
            return Math.Sqrt(values.Sum(v => (v - mean) * (v - mean)) / (values.Count - 1));
        }

        private static void GetBandPowers(IList<double> intervals, out double vlf, out double lf, out double hf)
        {
            // Each interval ends at the beat that closes it.
            var times = new double[intervals.Count];
            var time = 0.0;
            for (var i = 0; i < intervals.Count; i++)
            {
                time += intervals[i] / 1000;
                times[i] = time;
            }

            var count = (int)Math.Floor((times[times.Length - 1] - times[0]) * SAMPLE_RATE) + 1;
            var samples = new double[count];
            var beat = 0;
            for (var k = 0; k < count; k++)
            {
                var t = times[0] + k / SAMPLE_RATE;
                while (beat < times.Length - 2 && times[beat + 1] < t)
                {
                    beat++;
                }
                var fraction = (t - times[beat]) / (times[beat + 1] - times[beat]);
                samples[k] = intervals[beat] + fraction * (intervals[beat + 1] - intervals[beat]);
            }

            var sampleMean = samples.Average();
            var windowPower = 0.0;
            for (var k = 0; k < count; k++)
            {
                var w = count > 1 ? 0.5 - 0.5 * Math.Cos(2 * Math.PI * k / (count - 1)) : 1;
                samples[k] = (samples[k] - sampleMean) * w;
                windowPower += w * w;
            }

            // One-sided periodogram: each bin's power is 2|X|² / (fs Σw²) per Hz, times the bin
            // width fs / N.
            vlf = lf = hf = 0;
            var binWidth = SAMPLE_RATE / count;
            for (var bin = 1; bin * binWidth <= HF_HIGH && bin < count; bin++)
            {
                var frequency = bin * binWidth;
                if (frequency < VLF_LOW)
                {
                    continue;
                }

                // The DFT term e^(-2πi·bin·k/N) is stepped by rotation instead of computing a
                // sine and cosine per sample.
                var stepRe = Math.Cos(2 * Math.PI * bin / count);
                var stepIm = -Math.Sin(2 * Math.PI * bin / count);
                double re = 0, im = 0, rotRe = 1, rotIm = 0;
                for (var k = 0; k < count; k++)
                {
                    re += samples[k] * rotRe;
                    im += samples[k] * rotIm;
                    var nextRe = rotRe * stepRe - rotIm * stepIm;
                    rotIm = rotRe * stepIm + rotIm * stepRe;
                    rotRe = nextRe;
                }

                var power = 2 * (re * re + im * im) / (SAMPLE_RATE * windowPower) * binWidth;
                if (frequency < LF_LOW)
                {
                    vlf += power;
                }
                else if (frequency < HF_LOW)
                {
                    lf += power;
                }
                else
                {
                    hf += power;
                }
            }
        }
    }
}
