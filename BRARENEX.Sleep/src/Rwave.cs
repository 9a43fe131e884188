using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Sleep
{
    /// <summary>
    /// 小波(二阶曲线): smooths a per-step series with a sliding second-order fit, so the staging in
    /// Stop_CalculationData and Stop_Hand_CalculationData2 can walk the curve from one turning
    /// point to the next.
    /// </summary>
    internal static class Rwave
    {
        /// <summary>
        /// Each value of the wave is the value at that step of the least-squares curve
        /// y = a + b*x + c*x*x over the vWindow steps around it (fewer at the ends of the series).
        /// The turning points are 0, every step where the wave turns from rising to falling or
        /// back, and the last step, so the callers fill exactly vData.Count stages.
        /// </summary>
        /// <param name="vData">分期特征值, one per 10-second step</param>
        /// <param name="vWindow">窗口长度 in steps</param>
        public static SleepParameter.TwoList WList(List<int> vData, int vWindow)
        {
            SleepParameter.TwoList result = new SleepParameter.TwoList();
            int count = vData.Count;
            if (count == 0)
            {
                return result;
            }
            int half = Math.Max(1, vWindow / 2);

            for (int i = 0; i < count; i++)
            {
                int reach = Math.Min(half, Math.Min(i, count - 1 - i));
                int from = i - reach;
                int to = i + reach;
                int length = to - from + 1;
                if (length < 3)
                {
                    result.two_wave_list.Add(vData[i]);
                    continue;
                }
                // x is counted from step i, so the fitted value at i is the constant term.
                double[] x = Enumerable.Range(from - i, length).Select(v => (double)v).ToArray();
                double[] y = vData.GetRange(from, length).Select(v => (double)v).ToArray();
                result.two_wave_list.Add(Fit.Polynomial(x, y, 2)[0]);
            }

            result.two_index_list.Add(0);
            int lastSign = 0;
            for (int i = 1; i < count; i++)
            {
                double difference = result.two_wave_list[i] - result.two_wave_list[i - 1];
                // A flat stretch keeps the direction it had before it.
                int sign = Math.Abs(difference) < 1e-6 ? 0 : Math.Sign(difference);
                if (sign == 0)
                {
                    continue;
                }
                if (lastSign != 0 && sign != lastSign)
                {
                    AddIndex(result.two_index_list, i - 1);
                }
                lastSign = sign;
            }
            AddIndex(result.two_index_list, count - 1);
            return result;
        }

        /// <summary>
        /// Keeps the turning points strictly ascending.
        /// </summary>
        private static void AddIndex(List<int> vIndex, int vValue)
        {
            if (vValue > vIndex[vIndex.Count - 1])
            {
                vIndex.Add(vValue);
            }
        }
    }
}
