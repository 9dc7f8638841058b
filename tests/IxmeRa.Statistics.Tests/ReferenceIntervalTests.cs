/*
 * Checks the reference-limit estimators on one sample of twenty values and on the ranks 1 to 120.
 * On the ranks each value equals its rank, so an estimate reads directly as a fractional
 * order-statistic position. The exact estimators are compared with hand values. The resampling
 * estimators are checked for reproducibility with fixed counts and seeds, and for the order of
 * lower limit, estimate, upper limit and data range. Samples too small for an estimator yield NaN
 * rather than an exception.
 */
using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The reference limit estimators. Expected values are hand computations (numpy/scipy) of each
    /// estimator's published definition on the sample X.
    /// </summary>
    public class ReferenceIntervalTests
    {
        /// <summary>
        /// Sorted, N = 20: (N + 1)·0.025 = 0.525 falls below rank 1, which is why the 2.5th
        /// percentile needs N ≥ 39.
        /// </summary>
        static readonly double[] X = { 3.9, 4.2, 4.4, 4.5, 4.7, 4.8, 4.8, 5.0, 5.1, 5.2, 5.3, 5.4, 5.5, 5.7, 5.8, 6.0, 6.2, 6.5, 6.9, 7.8 };

        [Fact]
        public void RankQuantileInterpolatesAtItsRankWithTheBinomialIntervalOfEP28()
        {
            double[] ranks = Enumerable.Range(1, 120).Select(i => (double)i).ToArray();
            // CLSI EP28-A3c Table 8: for N = 120 the 90% CI of the 2.5th percentile lies between the 1st
            // and 7th values, that of the 97.5th between the 114th and 120th.
            var lower = new RankQuantileEstimator(ranks, 0.025, RankQuantileEstimator.Positions.NPlusOneP, 0.90);
            var upper = new RankQuantileEstimator(ranks, 0.975, RankQuantileEstimator.Positions.NPlusOneP, 0.90);
            // (120 + 1)·0.025 = 3.025, the position itself, because the data are the ranks.
            Assert.Equal(3.025, lower.Estimate, 12);
            // The limits are whole order statistics, so on the ranks they come out as the rank
            // numbers 1, 7, 114 and 120.
            Assert.Equal(new[] { 1.0, 7, 114, 120 }, new[] { lower.CI.LowerLimit, lower.CI.UpperLimit, upper.CI.LowerLimit, upper.CI.UpperLimit });
            // Np + ½ = 120·0.025 + 0.5 = 3.5.
            Assert.Equal(3.5, RankQuantileEstimator.Quantile(ranks, 0.025, RankQuantileEstimator.Positions.NpPlusHalf), 12);
            // (N + ⅓)p + ⅓ = 3.00833 + 0.33333 = 3.34167.
            Assert.Equal((120 + 1.0 / 3) * 0.025 + 1.0 / 3, RankQuantileEstimator.Quantile(ranks, 0.025, RankQuantileEstimator.Positions.NPlusThirdPPlusThird), 12);
            // (N + 1)p = 2.1 for the 10th percentile of X; the 2.5th needs N ≥ 39, and 20 give no CI.
            Assert.Equal(4.22, RankQuantileEstimator.Quantile(X, 0.1, RankQuantileEstimator.Positions.NPlusOneP), 12);
            // With N = 20 the 2.5th percentile has no rank, so both the estimate and its interval
            // are NaN.
            var few = new RankQuantileEstimator(X, 0.025, RankQuantileEstimator.Positions.NPlusOneP, 0.90);
            Assert.True(double.IsNaN(few.Estimate) && double.IsNaN(few.CI.LowerLimit));
        }

        [Fact]
        public void NormalLimitsAndTheExactIntervalOfTheQuantile()
        {
            // x̄ = 5.385, s = 0.959317, c4(20) = 0.986934.
            var mvue = new NormalQuantileEstimatorMVUE(X, 0.025, 0.90);
            // Traced: 5.385 − 1.959964·0.959317 / 0.986934 = 5.385 − 1.90512 = 3.47988, so the
            // estimate uses s divided by c4.
            Assert.Equal(3.479881081, mvue.Estimate, 6);
            // Noncentral t(19, 1.96√20) quantiles.
            Assert.Equal(2.689757545, mvue.CI.LowerLimit, 5);
            Assert.Equal(4.001136071, mvue.CI.UpperLimit, 5);
            // x̄ + t(0.975, 19)·s·√(1 + 1/20) = 5.385 + 2.093024·0.959317·1.024695 = 7.44246; the
            // 0.90 level does not enter the estimate.
            Assert.Equal(7.442458559, new NormalPredictionInterval(X, 0.975, 0.90).Estimate, 6);
            var upper = new NormalQuantileEstimatorMVUE(X, 0.975, 0.90, Bounds.Upper);
            // A one-sided upper bound leaves the lower limit at −∞.
            Assert.True(double.IsNegativeInfinity(upper.CI.LowerLimit));
            // One value gives no standard deviation (n − 1 = 0), and the result is NaN.
            Assert.True(double.IsNaN(new NormalPredictionInterval(new[] { 5.0 }, 0.975, 0.90).Estimate));
        }

        [Fact]
        public void HarrellDavisWeighsEveryOrderStatisticByTheBetaDistribution()
        {
            Assert.Equal(3.957867101, HarrellDavisQuantileEstimator.Quantile(X, 0.025), 7);
            Assert.Equal(7.636007074, HarrellDavisQuantileEstimator.Quantile(X, 0.975), 7);
            // Built twice from identical arguments, the two intervals must match exactly, so the
            // resampling repeats for the same last two arguments.
            var hd = new HarrellDavisQuantileEstimator(X, 0.975, 0.90, 200, 3);
            var again = new HarrellDavisQuantileEstimator(X, 0.975, 0.90, 200, 3);
            // A Harrell-Davis value is a weighted mean of order statistics, so it cannot exceed
            // the sample maximum, and the upper limit may not either.
            Assert.True(hd.CI.LowerLimit < hd.Estimate && hd.Estimate < hd.CI.UpperLimit && hd.CI.UpperLimit <= X.Max());
            Assert.Equal(hd.CI.LowerLimit, again.CI.LowerLimit);
        }

        [Fact]
        public void BiweightLimitOfHornAndPesce()
        {
            // T = 5.234925, s(205.6) = 0.969226, s_T = 0.212466; T ∓ t(0.975, 19)·√(s² + s_T²).
            Assert.Equal(3.158141326, BiweightQuantileEstimator.Quantile(X, 0.025), 6);
            // Both limits are T ∓ 2.093024·0.992240 = 5.234925 ∓ 2.07678, giving 3.15815 above and
            // 7.31171 here.
            Assert.Equal(7.311708195, BiweightQuantileEstimator.Quantile(X, 0.975), 6);
            // Two values are too few for the biweight and give NaN.
            Assert.True(double.IsNaN(BiweightQuantileEstimator.Quantile(new[] { 1.0, 2 }, 0.975)));
            // Four equal values out of five also give NaN rather than an exception.
            Assert.True(double.IsNaN(BiweightQuantileEstimator.Quantile(new[] { 1.0, 1, 1, 1, 2 }, 0.975)));
        }

        [Fact]
        public void BootstrapQuantileIsTheMeanOfTheResampledQuantiles()
        {
            double[] ranks = Enumerable.Range(1, 120).Select(i => (double)i).ToArray();
            var boot = new BootstrapQuantileEstimator(ranks, 0.975, RankQuantileEstimator.Positions.NPlusOneP, 0.90, 300, 5);
            // Replicates with the same quantile function, count and seed redraws the same
            // resamples, so the estimate must equal their mean.
            var replicates = BootstrapQuantileEstimator.Replicates(ranks, x => RankQuantileEstimator.Quantile(x, 0.975, RankQuantileEstimator.Positions.NPlusOneP), 300, 5);
            Assert.Equal(replicates.Average(), boot.Estimate, 10);
            // Every resampled quantile lies within the ranks, so the upper limit cannot pass 120.
            Assert.True(boot.CI.LowerLimit < boot.Estimate && boot.Estimate < boot.CI.UpperLimit && boot.CI.UpperLimit <= 120);
            // Resamples of 20 have no (N + 1)p rank for the 2.5th percentile.
            Assert.True(double.IsNaN(new BootstrapQuantileEstimator(X, 0.025, RankQuantileEstimator.Positions.NPlusOneP, 0.90, 50, 5).Estimate));
        }
    }
}
