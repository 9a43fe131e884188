/*
 * Computes summary measures over a numeric series and cleans series values against bounds. The
 * amplitude and width methods share one rule for picking a single maximum and minimum position,
 * then give a signed peak-to-trough difference or the index distance between them. The rate,
 * trend, energy and variance methods are closed-form statistics. The array outlier clamp rewrites
 * the caller's array in place, and the single-value overload runs through it by wrapping the value
 * in a one-element array. Array methods return null for a null or empty array; variance also
 * returns null for a single element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Standard.WaveCalculatorPlugin;

namespace BRARENEX.Standard.WaveCalculatorPlugin
{
    public class WaveCalculator : IWaveCalculator
    {
        public WaveCalculator()
        {
        }

        /// <summary>
        /// 計算振幅，波峰與波谷的差值
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetAmplitude(double[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            var length = arr.Length;
            var max = arr.Max();
            var min = arr.Min();
            // Every index holding the extreme value is recorded, so repeated peaks or troughs can
            // be detected.
            var maxList = new List<int>();
            var minList = new List<int>();
            for (int i = 0; i < length; i++)
            {
                if (arr[i] == max)
                {
                    maxList.Add(i);
                }
                if (arr[i] == min)
                {
                    minList.Add(i);
                }
            }

            double diff;
            // When the max and min both repeat, the signed end-to-end change is used instead; an
            // all-equal array with more than one element lands here and gives 0.
            if (maxList.Count == 0 || minList.Count == 0 || maxList.Count > 1 && minList.Count > 1)
            {
                diff = arr.Last() - arr.First();
            }
            else
            {
                // The first occurrence is kept only when it lies strictly nearer the start than
                // the last occurrence lies to the end; a tie picks the last. For length 6 with the
                // max at {1, 4}, 1 < 6-1-4 is false, so index 4 is used.
                var maxIndex = maxList.First() < length - 1 - maxList.Last() ? maxList.First() : maxList.Last();
                var minIndex = minList.First() < length - 1 - minList.Last() ? minList.First() : minList.Last();
                // The sign shows direction: a minimum before the maximum is a rise, so [1,5,3]
                // gives +4 and [5,1] gives -4. Equal indices occur only when max equals min, as
                // for a one-element array.
                if (minIndex < maxIndex)
                {
                    diff = max - min;
                }
                else if (minIndex > maxIndex)
                {
                    diff = min - max;
                }
                else
                {
                    diff = 0;
                }
            }

            return diff;
        }

        /// <summary>
        /// 波長
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetWidth(double[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            var length = arr.Length;
            var max = arr.Max();
            var min = arr.Min();
            var maxList = new List<int>();
            var minList = new List<int>();
            for (int i = 0; i < length; i++)
            {
                if (arr[i] == max)
                {
                    maxList.Add(i);
                }
                if (arr[i] == min)
                {
                    minList.Add(i);
                }
            }

            double diff;
            if (maxList.Count == 0 || minList.Count == 0 || maxList.Count > 1 && minList.Count > 1)
            {
                // With no single peak or trough to measure between, the width falls back to the
                // whole length.
                diff = length;
            }
            else
            {
                var maxIndex = maxList.First() < length - 1 - maxList.Last() ? maxList.First() : maxList.Last();
                var minIndex = minList.First() < length - 1 - minList.Last() ? minList.First() : minList.Last();
                // For [1,5,3], the max at 1 and min at 0 give a width of 1.
                diff = Math.Abs(maxIndex - minIndex);
            }

            return diff;
        }

        /// <summary>
        /// 波頻
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetRate(double[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            // Divides by the element count rather than count minus one, so [2,4,6] gives 4/3.
            var rate = (arr.Last() - arr.First()) / arr.Length;

            return rate;
        }

        /// <summary>
        /// 趨勢
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetTrend(double[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            var trend = arr.Average();
            
            return trend;
        }

        /// <summary>
        /// 波能
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetEnergy(double[] arr)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            // Sums magnitudes, so negative samples add to the energy instead of cancelling.
            var energy = arr.Sum(d => Math.Abs(d));

            return energy;
        }

        /// <summary>
        /// 變異數
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        public double? GetVariance(double[] arr)
        {
            if (arr == null || arr.Length <= 1)
            {
                return null;
            }

            var length = arr.Length;
            var avg = arr.Average();
            var tmp = arr.Sum(d => Math.Pow(d - avg, 2));
            // Sample variance divides by n-1, which is why fewer than two elements return null;
            // [1,3] gives 2.
            var variance = tmp / (length - 1);

            return variance;
        }

        /// <summary>
        /// 剔除離值並取代 (for 單點)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bottom"></param>
        /// <param name="top"></param>
        /// <param name="mean"></param>
        /// <param name="std"></param>
        /// <param name="range_limit"></param>
        /// <returns></returns>
        public double? GetNoOutlier(double value, double bottom, double top, double mean, double std, double range_limit)
        {
            double[] arr = { value };
            var result = GetNoOutlier(arr, bottom, top, mean, std, range_limit);
            // A null from the array overload means the bounds or deviation arguments were
            // rejected.
            if (result == null || result.Length != 1)
            {
                return null;
            }

            return result[0];
        }

        /// <summary>
        /// 剔除離值並取代 (for 多點)
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="bottom"></param>
        /// <param name="top"></param>
        /// <param name="mean"></param>
        /// <param name="std"></param>
        /// <param name="range_limit"></param>
        /// <returns></returns>
        public double[] GetNoOutlier(double[] arr, double bottom, double top, double mean, double std, double range_limit)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            // Rejects inverted hard bounds and a negative deviation or multiplier before any
            // element is touched, so the array stays unchanged on failure.
            if (bottom > top || std < 0 || range_limit < 0)
            {
                return null;
            }

            // Statistical band of mean plus or minus range_limit deviations; mean 10, std 2,
            // range_limit 3 gives [4, 16].
            var bottom2 = mean - range_limit * std;
            var top2 = mean + range_limit * std;
            for (var i = 0; i < arr.Length; i++)
            {
                if (arr[i] < bottom2)
                {
                    arr[i] = bottom2;
                }

                if (arr[i] > top2)
                {
                    arr[i] = top2;
                }

                // The hard bounds are applied after the band, so they win when the two disagree:
                // with bottom 0 and top 12, the value 20 becomes 16 and then 12, while -5 becomes
                // 4.
                if (arr[i] < bottom)
                {
                    arr[i] = bottom;
                }

                if (arr[i] > top)
                {
                    arr[i] = top;
                }
            }

            // The returned reference is the input array itself, now modified.
            return arr;
        }

        /// <summary>
        /// 將遺失值 填入上一組值
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="bottom"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public double? GetMissValue(double[] arr, double bottom, double top)
        {
            if (arr == null || arr.Length == 0)
            {
                return null;
            }

            // Scans backward so the most recent in-range value is returned, bounds inclusive; the
            // array is not modified, and null means no element fell within range.
            for (var i = arr.Length - 1; i >= 0; i--)
            {
                if (arr[i] >= bottom && arr[i] <= top)
                {
                    return arr[i];
                }
            }

            return null;
        }
    }
}
