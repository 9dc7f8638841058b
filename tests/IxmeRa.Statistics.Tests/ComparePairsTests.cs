using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.RelatedSamples;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    public class ComparePairsTests
    {
        // Student (1908), sleep data: drug 1 minus drug 2 for 10 patients.
        static readonly double[] Sleep = { -1.2, -2.4, -1.3, -1.3, 0, -1, -1.8, -0.8, -4.6, -1.4 };

        // Hollander & Wolfe, Nonparametric Statistical Methods, Example 3.1 (Hamilton depression
        // scale): second visit minus first visit of 9 patients.
        static readonly double[] Hamilton = { -0.952, 0.147, -1.022, -0.430, -0.620, -0.590, -0.490, 0.080, -0.010 };

        [Fact]
        public void PairedMeanDifferenceByTheTAndZ()
        {
            // R t.test(paired = TRUE): t = -4.0621, df = 9, p = 0.002833; 95% CI -2.460 to -0.700.
            var t = new StudentTTest(Sleep, H1.TwoTailedNotEqual, 0);
            Assert.Equal(-4.062128, t.t, 5);
            Assert.Equal(9, (double)t.TDistribution.DF);
            Assert.Equal(0.0028329, t.p.p, 6);
            var mean = new MeanDifferenceEstimator(Sleep, 0.95, Bounds.Both);
            Assert.Equal(-1.58, mean.Estimate, 10);
            Assert.Equal(-2.4598858, mean.CI.LowerLimit, 6);
            Assert.Equal(-0.7001142, mean.CI.UpperLimit, 6);
            Assert.Equal(double.NegativeInfinity, new MeanDifferenceEstimator(Sleep, 0.95, Bounds.Upper).CI.LowerLimit);
            // Known SD 1 of the differences: Z = -1.58 / (1/√10) = -4.9964; CI -1.58 ± 1.95996/√10.
            Assert.Equal(-4.996399, new RelatedSamples.ZTest(Sleep, 1, H1.TwoTailedNotEqual, 0).Z, 5);
            Assert.Equal(-1.58 + 1.959964 / Math.Sqrt(10), new MeanDifferenceEstimatorKnownVariance(Sleep, 1, 0.95, Bounds.Both).CI.UpperLimit, 5);
            // d_z = -1.58 / 1.23000 = -1.28456; Hedges' g = d_z (1 - 3/35) = -1.17445; SE √(1/10 + d²/20).
            Assert.Equal(-1.284558, new StandardizedMeanDifferenceEstimator(Sleep, false, 0.95, Bounds.Both).Estimate, 5);
            var g = new StandardizedMeanDifferenceEstimator(Sleep, true, 0.95, Bounds.Both);
            Assert.Equal(-1.174453, g.Estimate, 5);
            Assert.Equal(Math.Sqrt(0.1 + g.Estimate * g.Estimate / 20), g.SE, 10);
            Assert.Throws<ArgumentException>(() => new StudentTTest(new[] { 1.0 }, H1.TwoTailedNotEqual, 0));
        }

        [Fact]
        public void WilcoxonSignedRankAndHodgesLehmannShift()
        {
            // H&W Example 3.1: T+ = 5, exact P(T+ <= 5) = 0.0195 (n = 9, no ties).
            var w = new WilcoxonTest(Hamilton, H1.OneTailedLessThan, 0);
            Assert.Equal(5, w.T);
            Assert.Null(w.NormalApproximation);
            Assert.Equal(0.01953125, w.p.p, 10);
            Assert.Equal(new double?[] { 2, 7 }, new[] { w.PositiveRanks.N, w.NegativeRanks.N }.Select(n => (double?)n));
            Assert.Equal(40, w.NegativeRanks.Sum);
            // H&W Examples 3.3 and 3.4: the median of the 45 Walsh averages -0.46, 95.1% interval
            // [W(6), W(40)] = [-0.786, -0.010].
            var hl = new HodgesLehmannLocationShiftEstimator(Hamilton, 0.95, Bounds.Both);
            Assert.Equal(-0.46, hl.Estimate, 10);
            Assert.Equal(-0.786, hl.CI.LowerLimit, 10);
            Assert.Equal(-0.010, hl.CI.UpperLimit, 10);
            // Sleep: a zero dropped and a tie, so the normal approximation: T+ = 0, Z =
            // -22.5 / √(71.25 - 6/48) = -2.66791, p = 0.0076324.
            w = new WilcoxonTest(Sleep, H1.TwoTailedNotEqual, 0);
            Assert.Equal(1, w.Zeros.N);
            Assert.Null(w.Zeros.Sum);
            Assert.Equal(-2.667911, w.NormalApproximation.Z, 5);
            Assert.Equal(0.0076324, w.p.p, 6);
            Assert.Throws<ArgumentException>(() => new WilcoxonTest(new[] { 1.0, 1.0 }, H1.TwoTailedNotEqual, 1));
        }

        [Fact]
        public void SignTestAndMedianDifference()
        {
            // H&W Example 3.5: 2 positive of 9, P(B <= 2) = 0.0898; twice for two sides.
            var sign = new SignTest(Hamilton, H1.OneTailedLessThan, 0);
            Assert.Equal(2, sign.B);
            Assert.Equal(0.08984375, sign.p.p, 10);
            Assert.Equal(2 * 0.08984375, new SignTest(Hamilton, H1.TwoTailedNotEqual, 0).p.p, 10);
            Assert.Equal(new[] { 9.0, 0, 1 }, new[] { new SignTest(Sleep, H1.TwoTailedNotEqual, 0) }.SelectMany(s => new[] { s.NegativeSigns._n, s.PositiveSigns._n, s.Zeros._n }));
            // Median -0.49; k = 2 (P(B <= 1) = 0.0195 <= 0.025 < P(B <= 2)): [d(2), d(8)] = [-0.952, 0.080].
            var median = new MedianLocationShiftEstimator(Hamilton, 0.95, Bounds.Both);
            Assert.Equal(-0.49, median.Estimate, 10);
            Assert.Equal(new[] { -0.952, 0.080 }, new[] { median.CI.LowerLimit, median.CI.UpperLimit });
        }

        [Fact]
        public void RepeatedMeasuresAnovaAndFriedman()
        {
            // 4 subjects (rows) by 3 treatments; by hand: SS treatments 6 (2 DF), subjects 8.25 (3),
            // error 2 (6), total 16.25 (11); F = 3 / (1/3) = 9, P(F(2,6) > 9) = (1 + 2·9/6)^-3 = 1/64.
            var samples = new[] { new[] { 1.0, 2, 3, 1 }, new[] { 2.0, 3, 5, 3 }, new[] { 3.0, 4, 4, 2 } };
            var anova = new ANOVA(samples);
            Assert.Equal(new[] { 6, 8.25, 2, 16.25 }, new[] { anova.Factor, anova.BetweenSubjects, anova.Error, anova.Total }.Select(s => Math.Round(s.SS, 10)));
            Assert.Equal(new[] { 2.0, 3, 6, 11 }, new[] { anova.Factor, anova.BetweenSubjects, anova.Error, anova.Total }.Select(s => s.DF));
            Assert.Equal(9, anova.FTest.F, 10);
            Assert.Equal(1 / 64.0, anova.p.p, 10);
            // Friedman: rank sums 4, 10, 10; S = 12/48 · 216 - 48 = 6 on 2 DF, p = e^-3.
            var friedman = new FriedmanTest(samples);
            Assert.Equal(new[] { 4.0, 10, 10 }, friedman.Ranks.Select(r => r.Sum));
            Assert.Equal(6, friedman.S, 10);
            Assert.Equal(Math.Exp(-3), friedman.p.p, 10);
            Assert.Throws<ArgumentException>(() => new ANOVA(new[] { new[] { 1.0, 2 }, new[] { 1.0 } }));
        }

        [Fact]
        public void McNemarTestsAndPairedProportionEstimates()
        {
            // Agresti, Categorical Data Analysis (2002), Table 10.1: presidential approval of 1600 people
            // at two surveys, [[794, 150], [86, 570]]: z = 64/√236 = 4.17, X² = 17.36.
            var x2 = new McNemarX2Test(150, 86, H1.TwoTailedNotEqual);
            Assert.Equal(17.355932, x2.X2, 5);
            Assert.Equal(3.0993e-5, x2.p.p, 8);
            Assert.True(new McNemarX2Test(150, 86, H1.OneTailedLessThan).p.p > 0.99);
            // Exact: 2 P(B <= 86), B ~ Binomial(236, 1/2).
            Assert.Equal(3.7159e-5, new MostellerExactTest(150, 86, H1.TwoTailedNotEqual).p.p, 8);
            Assert.True(new MostellerExactTest(0, 0, H1.TwoTailedNotEqual).p.IsNaN);
            // δ = 0.59 - 0.55 = 0.04: Newcombe's interval (0.02127, 0.05866), Tango's (0.02136, 0.05900),
            // computed by hand from their published formulas.
            var newcombe = new ProportionDifferenceEstimatorNewcombe(794, 150, 86, 570, 0.95, Bounds.Both);
            Assert.Equal(0.04, newcombe.Estimate, 10);
            Assert.Equal(new[] { 0.021271, 0.058664 }, new[] { newcombe.CI.LowerLimit, newcombe.CI.UpperLimit }.Select(v => Math.Round(v, 6)));
            var tango = new ProportionDifferenceEstimatorTango(794, 150, 86, 570, 0.95, Bounds.Both);
            Assert.Equal(new[] { 0.021362, 0.058998 }, new[] { tango.CI.LowerLimit, tango.CI.UpperLimit }.Select(v => Math.Round(v, 6)));
            // Conditional odds ratio 150/86 = 1.744: exact (Clopper-Pearson) 1.3292 to 2.3010, Wilson 1.3390 to 2.2719.
            var exact = new OddsRatioExactEstimator(150, 86, 0.95, Bounds.Both);
            Assert.Equal(new[] { 1.744186, 1.329228, 2.300979 }, new[] { exact.Estimate, exact.CI.LowerLimit, exact.CI.UpperLimit }.Select(v => Math.Round(v, 6)));
            var score = new OddsRatioScoreEstimator(150, 86, 0.95, Bounds.Both);
            Assert.Equal(new[] { 1.339047, 2.271902 }, new[] { score.CI.LowerLimit, score.CI.UpperLimit }.Select(v => Math.Round(v, 6)));
            Assert.Throws<ArgumentException>(() => new OddsRatioExactEstimator(0, 0, 0.95, Bounds.Both));
        }
    }
}
