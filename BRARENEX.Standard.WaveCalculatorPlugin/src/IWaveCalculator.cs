namespace BRARENEX.Standard.WaveCalculatorPlugin
{
    /// <summary>
    /// Contract for series calculations. Every member returns null for a null or empty series.
    /// GetVariance also returns null for a single reading. The GetNoOutlier overloads return null
    /// when bottom exceeds top or when std or range_limit is negative. The array overload writes
    /// the clamped values back into the array it is given and returns that same array. The
    /// single-value overload goes through the same clamping. Sign conventions differ: the amplitude
    /// can be negative, while width is never negative.
    /// </summary>
    public interface IWaveCalculator
    {
        /// <summary>
        /// 計算振幅，波峰與波谷的差值
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetAmplitude(double[] arr);

        /// <summary>
        /// 波長
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetWidth(double[] arr);

        /// <summary>
        /// 波頻
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetRate(double[] arr);

        /// <summary>
        /// 趨勢
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetTrend(double[] arr);

        /// <summary>
        /// 波能
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetEnergy(double[] arr);

        /// <summary>
        /// 變異數
        /// </summary>
        /// <param name="arr">arr</param>
        /// <returns></returns>
        double? GetVariance(double[] arr);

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
        double? GetNoOutlier(double value, double bottom, double top, double mean, double std, double range_limit);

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
        double[] GetNoOutlier(double[] arr, double bottom, double top, double mean, double std, double range_limit);

        /// <summary>
        /// 將遺失值 填入上一組值
        /// </summary>
        /// <param name="arr"></param>
        /// <param name="bottom"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        double? GetMissValue(double[] arr, double bottom, double top);
    }
}
