using System;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using TTest = IxmeRa.Statistics.OneSample.TTest;
using ZTest = IxmeRa.Statistics.OneSample.ZTest;
using BinomialTest = IxmeRa.Statistics.OneSample.BinomialTest;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The one-sample tests and estimators of the Distribution analysis, by hand computation of
    /// their published formulas (cross-checked with scipy.stats 1.17) and published examples.
    /// </summary>
    public class DistributionTests
    {
        // n 8, mean 5, SS 32, s² 32/7, s 2.13809, SE 0.755929.
        static readonly double[] X = { 2, 4, 4, 4, 5, 5, 7, 9 };

        [Fact]
        public void MeanByStudentsTAndWithAKnownSD()
        {
            // t = (5 − 4) / 0.755929 = 1.32288 on 7 DF, p = 0.22745; CI 5 ± 2.36462 · 0.755929.
            var t = new TTest(X, H1.TwoTailedNotEqual, 4);
            Assert.Equal(1.32288, t.t, 5);
            Assert.Equal(7, (double)t.TDistribution.DF);
            Assert.Equal(0.22745, t.p.p, 5);
            Assert.Equal(0.11373, new TTest(X, H1.OneTailedGreaterThan, 4).p.p, 5);
            var mean = new MeanEstimator(X, 0.95, Bounds.Both);
            Assert.Equal(new[] { 5, 0.755929, 3.212512, 6.787488 }, new[] { mean.Estimate, mean.SE, mean.CI.Limits.a, mean.CI.Limits.b }, new Tolerance(1e-6));
            Assert.Equal(double.PositiveInfinity, new MeanEstimator(X, 0.95, Bounds.Lower).CI.Limits.b);

            // σ = 2: Z = 1 / (2 / √8) = 1.41421, p = 0.15730; CI 5 ± 1.95996 · 0.707107.
            Assert.Equal(0.15730, new ZTest(X, 2, H1.TwoTailedNotEqual, 4).p.p, 5);
            Assert.Equal(3.614096, new MeanEstimatorKnownVariance(X, 2, 0.95, Bounds.Both).CI.Limits.a, 6);
        }

        [Fact]
        public void SignedRanksSignsAndTheirIntervals()
        {
            // Around 4.5, |d| 0.5 ×5 (mean rank 3), 2.5 ×2 (6.5), 4.5 (8): T+ = 3 + 3 + 6.5 + 8 = 20.5 of
            // 36; with ties the normal approximation (tie-corrected, no continuity correction).
            var w = new WilcoxonTest(X, H1.TwoTailedNotEqual, 4.5);
            Assert.NotNull(w.NormalApproximation);
            Assert.Equal(20.5, w.T);
            Assert.Equal(0.719264, w.p.p, 6);
            Assert.Equal(new double[] { 4, 4, 0 }, new[] { w.PositiveRanks.N, w.NegativeRanks.N, w.Zeros.N });

            // Without ties: exact. d = 1.5, 2.5, −1, 3.5, −2, 5, 6, 7, 8.5, 4 around 0 has T− = 1 + 3 = 4
            // of n 10, P(T ≤ 4) = 7/1024 (sums 0, 1, 2, 3, 3, 4, 4), two-sided p = 14/1024.
            var exact = new WilcoxonTest(new[] { 1.5, 2.5, -1, 3.5, -2, 5, 6, 7, 8.5, 4 }, H1.TwoTailedNotEqual, 0);
            Assert.Null(exact.NormalApproximation);
            Assert.Equal(51, exact.T);
            Assert.Equal(14.0 / 1024, exact.p.p, 10);

            // Tied |d| (2.5 ×2, 3 ×3): T− = 1 + 3 = 4, Z by the tie-corrected variance, p = 0.016254.
            var ties = new WilcoxonTest(new[] { 1.5, 2.5, 2.5, -1, 3, 3, 3, 4, -2, 5 }, H1.TwoTailedNotEqual, 0);
            Assert.Equal(0.016254, ties.p.p, 6);

            // Sign test: 2 of 10 below 0, Binomial(10, ½): P(B ≥ 8) = 56/1024, two-sided 112/1024.
            var sign = new SignTest(new[] { 1.5, 2.5, -1, 3.5, -2, 5, 6, 7, 8.5, 4 }, H1.TwoTailedNotEqual, 0);
            Assert.Equal(8, sign.B);
            Assert.Equal(112.0 / 1024, sign.p.p, 10);

            // Hodges-Lehmann: median of the 36 Walsh averages = 4.5; Tukey's 95% CI cuts the k = 4
            // smallest and largest (P(T ≤ 3) = 5/256 ≤ 0.025 < P(T ≤ 4) = 7/256): [3, 7].
            var hl = new HodgesLehmannEstimator(X, 0.95, Bounds.Both);
            Assert.Equal(new[] { 4.5, 3, 7 }, new[] { hl.Estimate, hl.CI.Limits.a, hl.CI.Limits.b });
            // Thompson-Savur: P(B ≤ 0) = 1/256 ≤ 0.025 < P(B ≤ 1): [x(1), x(8)] = [2, 9].
            var median = new MedianEstimator(X, 0.95, Bounds.Both);
            Assert.Equal(new[] { 4.5, 2, 9 }, new[] { median.Estimate, median.CI.Limits.a, median.CI.Limits.b });
            // n = 5 cannot reach 95%: the interval is unbounded.
            Assert.Equal(double.NegativeInfinity, new MedianEstimator(new double[] { 1, 2, 3, 4, 5 }, 0.95, Bounds.Both).CI.Limits.a);
        }

        [Fact]
        public void VarianceAndSDByChiSquared()
        {
            // (n−1)s² = 32: [32 / χ²(0.975, 7), 32 / χ²(0.025, 7)] = [32 / 16.0128, 32 / 1.68987].
            var variance = new VarianceEstimator(X, 0.95, Bounds.Both);
            Assert.Equal(new[] { 32 / 7.0, 1.998406, 18.936377 }, new[] { variance.Estimate, variance.CI.Limits.a, variance.CI.Limits.b }, new Tolerance(1e-6));
            var lower = new VarianceEstimator(X, 0.95, Bounds.Lower).CI.Limits;
            Assert.Equal(32 / 14.06714, lower.a, 5);
            Assert.Equal(double.PositiveInfinity, lower.b);
            Assert.Equal(Math.Sqrt(18.936377), new SDEstimator(X, 0.95, Bounds.Both).CI.Limits.b, 6);

            // σ0 = 3: X² = 32 / 9 = 3.55556 on 7 DF, two-sided p = 2 · P(X² ≤ 3.55556) = 0.34139.
            var test = new X2VarianceTest(X, H1.TwoTailedNotEqual, 3);
            Assert.Equal(32 / 9.0, test.X2, 10);
            Assert.Equal(0.34139, test.p.p, 5);
        }

        [Fact]
        public void ProportionIntervalsAndTests()
        {
            // Newcombe (1998, Statistics in Medicine 17:857), 81 of 263: Wilson 0.2553 to 0.3662,
            // Clopper-Pearson 0.2527 to 0.3676.
            var wilson = new ProportionEstimatorWilson(81, 263, 0.95, Bounds.Both);
            Assert.Equal(new[] { 0.2553, 0.3662 }, new[] { wilson.CI.Limits.a, wilson.CI.Limits.b }, new Tolerance(5e-5));
            var exact = new ProportionEstimatorExact(81, 263, 0.95, Bounds.Both);
            Assert.Equal(new[] { 0.2527, 0.3676 }, new[] { exact.CI.Limits.a, exact.CI.Limits.b }, new Tolerance(5e-5));
            var odds = new OddsEstimator(wilson);
            Assert.Equal(81.0 / 182, odds.Estimate, 12);
            Assert.Equal(0.2553 / 0.7447, odds.CI.Limits.a, 3);

            // 7 of 20 against π0 = ½: P(B ≤ 7) = 0.131588, two-sided twice that; score Z = −1.34164.
            Assert.Equal(0.263176, new BinomialTest(7, 20, H1.TwoTailedNotEqual, 0.5).p.p, 6);
            Assert.Equal(0.131588, new BinomialTest(7, 20, H1.OneTailedLessThan, 0.5).p.p, 6);
            Assert.Equal(-1.34164, new BinomialScoreZTest(7, 20, H1.TwoTailedNotEqual, 0.5).Z, 5);

            // Mendel's peas, 315, 108, 101, 32 against 9:3:3:1: X² = 0.470 on 3 DF, p = 0.925; G² = 0.475.
            double[] peas = { 315, 108, 101, 32 }, ratio = { 9 / 16.0, 3 / 16.0, 3 / 16.0, 1 / 16.0 };
            var pearson = new PearsonChiSquaredTest(peas, ratio);
            Assert.Equal(0.47002, pearson.X2, 5);
            Assert.Equal(0.92543, pearson.p.p, 5);
            Assert.Equal(0.47545, new LikelihoodRatioTest(peas, ratio).X2, 5);
        }

        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            readonly double _tolerance;
            public Tolerance(double tolerance) { _tolerance = tolerance; }
            public bool Equals(double a, double b) { return Math.Abs(a - b) <= _tolerance; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
