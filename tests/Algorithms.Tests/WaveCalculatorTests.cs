using System;
using System.Linq;
using BRARENEX.Standard.WaveCalculatorPlugin;
using Xunit;

namespace Algorithms.Tests
{
    public class WaveCalculatorTests
    {
        readonly IWaveCalculator _calculator = new WaveCalculator();

        // One period of a sine wave, trough at a quarter, peak at three quarters, offset by 10.
        static double[] Wave() => Enumerable.Range(0, 40).Select(i => 10 - 3 * Math.Sin(2 * Math.PI * i / 40)).ToArray();

        [Fact]
        public void MeasuresAWave()
        {
            var wave = Wave();
            Assert.Equal(6, _calculator.GetAmplitude(wave).Value, 6);
            Assert.Equal(20, _calculator.GetWidth(wave));
            Assert.Equal(10, _calculator.GetTrend(wave).Value, 6);
            Assert.Equal(wave.Sum(), _calculator.GetEnergy(wave).Value, 6);
            Assert.Equal((wave.Last() - wave.First()) / 40, _calculator.GetRate(wave).Value, 9);
            Assert.Equal(wave.Sum(d => (d - 10) * (d - 10)) / 39, _calculator.GetVariance(wave).Value, 6);
        }

        [Fact]
        public void FallingWaveHasNegativeAmplitude()
        {
            Assert.Equal(-4, _calculator.GetAmplitude(new double[] { 5, 1 }));
            Assert.Equal(8 - 2, _calculator.GetAmplitude(new double[] { 2, 2, 8, 8 }));
        }

        [Fact]
        public void EmptyOrSingleSeriesGiveNull()
        {
            Assert.Null(_calculator.GetAmplitude(new double[0]));
            Assert.Null(_calculator.GetVariance(new double[] { 1 }));
            Assert.Null(_calculator.GetMissValue(null, 0, 1));
        }

        [Fact]
        public void OutliersAreClampedToTheBandThenTheLimits()
        {
            var readings = new double[] { 20, 1, 10 };
            var clamped = _calculator.GetNoOutlier(readings, 0, 12, 10, 2, 3);
            Assert.Same(readings, clamped);
            Assert.Equal(new double[] { 12, 4, 10 }, clamped);
            Assert.Null(_calculator.GetNoOutlier(5, 3, 1, 0, 1, 1));
            Assert.Null(_calculator.GetNoOutlier(new double[] { 5 }, 0, 10, 0, -1, 1));
        }
    }
}
