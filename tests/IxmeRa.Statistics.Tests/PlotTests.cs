using System;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics.Plots;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The computations the plots expose, checked against hand computations.
    /// </summary>
    public class PlotTests
    {
        [Fact]
        public void HistogramBinsTheDataByFreedmanDiaconis()
        {
            // 1..20: Q1 = 5 5/12, Q3 = 15 7/12, so the width 2·IQR·n^(-1/3) = 7.49 gives 19 / 7.49
            // -> 3 bins, rounded to a width of 10 from 0: [0,10) 9, [10,20) 10, [20,30] 1.
            Histogram.RoundXAxisToBarUnits = true;
            var histogram = new Histogram(DatasetHelpers.CreateSample(Enumerable.Range(1, 20).Select(i => (double)i).ToArray()), Histogram.Types.RelativeFrequency);
            var plot = histogram.Plots[0];
            Assert.Equal(10, plot.Frequencies.BinWidth);
            Assert.Equal(new[] { 0.45, 0.5, 0.05 }, plot.Frequencies.Select(bin => plot.Y(bin)).ToArray());
            Assert.Equal(new[] { 0.0, 10, 20 }, plot.Iterate().Select(p => p.X).ToArray());
            Assert.Equal(new[] { 0.0, 30, 10 }, new[] { histogram.XAxis.Scale.Min, histogram.XAxis.Scale.Max, histogram.XAxis.Scale.Units });
            // A relative-frequency bar holds density × width.
            Assert.Equal(10, histogram.YScale);

            // The cumulative polygon rises from 0 at the first edge to each bin's end.
            histogram.Type = Histogram.Types.CumulativeFrequency;
            histogram.Style = Histogram.Styles.Polygon;
            Assert.Equal(new[] { 0.0, 10, 20, 30 }, plot.Iterate().Select(p => p.X).ToArray());
            Assert.Equal(new[] { 0.0, 9, 19, 20 }, plot.Iterate().Select(p => p.Y).ToArray());
            Assert.Equal(20, histogram.YScale);
        }

        [Fact]
        public void BoxPlotQuartilesAndTukeyOutliers()
        {
            // 30, 1..10, 20: Q1 = 3 5/12 and Q3 = 9 7/12 (median-unbiased), IQR 6 1/6; inner fences
            // -5.83 and 18.83, outer -15.08 and 28.08: 20 is a near outlier, 30 a far one.
            var data = new[] { 30.0 }.Concat(Enumerable.Range(1, 10).Select(i => (double)i)).Concat(new[] { 20.0 }).ToArray();
            var box = new UnivariatePlot.BoxPlot(DatasetHelpers.CreateSample(data));
            Assert.Equal(41 / 12.0, box.Q1, 12);
            Assert.Equal(6.5, box.Median, 12);
            Assert.Equal(115 / 12.0, box.Q3, 12);
            Assert.Equal(new[] { 11 }, box.NearOutliers.Select(c => c.Index.Index).ToArray());
            Assert.Equal(new[] { 0 }, box.FarOutliers.Select(c => c.Index.Index).ToArray());
            Assert.Equal(1, box.LowerExtremeObservation);
            Assert.Equal(10, box.UpperExtremeObservation);
            Assert.Equal(30, box.Maximum);
        }

        [Fact]
        public void EmpiricalCDFStepsAndItsDKWBand()
        {
            // 2, 1, 2, 4: F rises to 1/4 at 1, 3/4 at 2 (a tie) and 1 at 4.
            var cdf = new CDFPlot(DatasetHelpers.CreateSample(2, 1, 2, 4), 0.95).EmpericalCDFs[0];
            var fn = cdf.IterateFn().ToArray();
            Assert.Equal(new[] { double.NegativeInfinity, 1, 1, 2, 2, 4, 4, double.PositiveInfinity }, fn.Select(p => p.X).ToArray());
            Assert.Equal(new[] { 0, 0, 0.25, 0.25, 0.75, 0.75, 1, 1 }, fn.Select(p => p.Y).ToArray());
            // ε = sqrt(ln(2 / 0.05) / (2·4)) = 0.67905; the band is cut to 0..1.
            var band = cdf.IterateFnConfidenceBand().ToArray();
            Assert.Equal(0.67905, cdf.Epsilon, 5);
            Assert.Equal(0.75 - 0.67905, band[4].A.Y, 5);
            Assert.Equal(1, band[4].B.Y);
            Assert.Equal(0, band[2].A.Y);
        }

        [Fact]
        public void NormalPlotBlomScoresFitAndBand()
        {
            // n = 5: Blom's scores are Φ⁻¹((i − 3/8) / 5.25) = ±1.1798, ±0.4972, 0; the fit is
            // mean 3 + z·SD 1.5811, its band at z = 0 is 1.96·SD·sqrt(1/5) = 1.3859.
            var plot = new NormalProbabilityPlot(DatasetHelpers.CreateSample(4, 1, 5, 2, 3), 0.95).Plots[0];
            var points = plot.Iterate().ToArray();
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5 }, points.Select(p => p.X).ToArray());
            Assert.Equal(-1.1798, points[0].Y, 4);
            Assert.Equal(-0.4972, points[1].Y, 4);
            Assert.Equal(0, points[2].Y, 12);
            var fit = plot.IterateFit().ToArray();
            Assert.Equal(3 + fit[0].Y * Math.Sqrt(2.5), fit[0].X, 12);
            var atZero = plot.IterateFitConfidenceBand(4).Single(v => v.A.Y == 0);
            Assert.Equal(3 - 1.3859, atZero.A.X, 4);
            Assert.Equal(3 + 1.3859, atZero.B.X, 4);
        }

        [Fact]
        public void AxisScaleTakesNiceNumbersAroundTheData()
        {
            // Range 44.3 -> 50, 50 / 4 -> 10: 0 to 50 by 10.
            var axis = new Axis("x", 3.2, 47.5);
            Assert.Equal(new[] { 0.0, 50, 10 }, new[] { axis.Scale.Min, axis.Scale.Max, axis.Scale.Units });
            // Range 0.074 -> 0.1, 0.1 / 4 -> 0.02: 0 to 0.1, six ticks with no rounding noise.
            axis.SetScale(0.013, 0.087);
            Assert.Equal(new[] { 0, 0.02, 0.04, 0.06, 0.08, 0.1 }, axis.TickMarks.Select(t => t.Value).ToArray());
            // Custom tick marks replace those of the scale.
            axis.AddTickMark(0.05, "half");
            Assert.Equal("half", axis.TickMarks.Single().Label);
        }
    }
}
