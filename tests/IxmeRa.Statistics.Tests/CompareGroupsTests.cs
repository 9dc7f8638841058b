using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.IndependentSamples;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The tests and estimators of independent samples against hand computations of their
    /// published formulas (and table values where a distribution's quantile enters).
    /// </summary>
    public class CompareGroupsTests
    {
        // A: mean 14, SS 30 (s² 7.5); B: mean 10, SS 10 (s² 2.5); C: mean 22, SS 26 (s² 6.5).
        static readonly double[] A = { 12, 15, 11, 18, 14 }, B = { 9, 11, 8, 12, 10 }, C = { 20, 22, 19, 25, 24 };

        static readonly ConfidenceLevel Level = 0.95;

        [Fact]
        public void TTestsAndMeanDifferenceByTheirStandardErrors()
        {
            // Pooled s² = (30 + 10)/8 = 5, SE = √(5·2/5) = √2, t = 4/√2 = 2√2 on 8 DF, two-sided p 0.0222.
            var student = new StudentTTest(A, B, H1.TwoTailedNotEqual, 0);
            Assert.Equal(2 * Math.Sqrt(2), student.t, 12);
            Assert.Equal(8, (double)student.TDistribution.DF);
            Assert.Equal(0.0222, student.p.p, 4);
            // Welch: SE = √(7.5/5 + 2.5/5) = √2, DF = 2²/(1.5²/4 + 0.5²/4) = 6.4.
            var welch = new WelchTTest(A, B, H1.OneTailedGreaterThan, 1);
            Assert.Equal(3 / Math.Sqrt(2), welch.t, 12);
            Assert.Equal(6.4, (double)welch.TDistribution.DF, 12);
            // 4 ± t(0.975, 8)·√2 = 4 ± 2.306·1.414 (table).
            var ci = new MeanDifferenceEstimatorEqualVariance(A, B, Level, Bounds.Both).CI.Limits;
            Assert.Equal(4 - 2.306 * Math.Sqrt(2), ci.a, 2);
            Assert.Equal(4 + 2.306 * Math.Sqrt(2), ci.b, 2);
            // One-sided lower bound: [4 − t(0.95, 8)·√2, ∞), t = 1.860.
            var lower = new MeanDifferenceEstimatorEqualVariance(A, B, Level, Bounds.Lower).CI.Limits;
            Assert.Equal(4 - 1.860 * Math.Sqrt(2), lower.a, 2);
            Assert.True(double.IsPositiveInfinity(lower.b));
            // Cohen's d = 4/√5; Hedges' g = d·(1 − 3/(4·10 − 9)).
            Assert.Equal(4 / Math.Sqrt(5), new StandardizedMeanDifferenceEstimator(A, B, false, Level, Bounds.Both).Estimate, 12);
            Assert.Equal(4 / Math.Sqrt(5) * (1 - 3.0 / 31), new StandardizedMeanDifferenceEstimator(A, B, true, Level, Bounds.Both).Estimate, 12);
        }

        [Fact]
        public void OneWayAnovaAndWelchAnova()
        {
            // Grand mean 206/14; SS(factor) = 5(14 − 206/14)² + 5(10 − 206/14)² + 4(21.5 − 206/14)²,
            // SS(error) = 30 + 10 + 21 = 61 on 11 DF.
            var c4 = new[] { 20.0, 22, 19, 25 };
            var anova = new ANOVA(new[] { A, B, c4 });
            double g = 206.0 / 14, ssf = 5 * (14 - g) * (14 - g) + 5 * (10 - g) * (10 - g) + 4 * (21.5 - g) * (21.5 - g);
            Assert.Equal(ssf, anova.Factor.SS, 9);
            Assert.Equal(61, anova.Error.SS, 9);
            Assert.Equal(ssf / 2 / (61.0 / 11), anova.FTest.F, 9);
            Assert.Equal(new double[] { 2, 11, 13 }, new[] { anova.Factor.DF, anova.Error.DF, anova.Total.DF });
            // Welch with two groups is Welch's t squared on (1, 6.4) DF.
            var welch = new WelchANOVA(new[] { A, B });
            Assert.Equal(8, welch.FTest.F, 9);
            Assert.Equal(6.4, (double)welch.FTest.FDistribution.DF2, 9);
            Assert.Throws<ArgumentException>(() => new ANOVA(new[] { A }));
        }

        [Fact]
        public void RankTestsAndHodgesLehmannShift()
        {
            // Separated samples: W = 1 + 2 + 3 = 6, the least of C(6, 3) = 20 arrangements: exact two-sided p 0.1.
            var wmw = new WilcoxonMannWhitneyTest(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, H1.TwoTailedNotEqual, 0);
            Assert.Equal(6, wmw.W);
            Assert.Null(wmw.NormalApproximation);
            Assert.Equal(0.1, wmw.p.p, 12);
            // Differences −5 … −1 (−3 the median of the 9).
            Assert.Equal(-3, new HodgesLehmannLocationShiftEstimator(new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, Level, Bounds.Both).Estimate);
            // Ties (11 and 12 in both) take the normal approximation: W = 4.5 + 6.5 + 8 + 9 + 10 = 38,
            // mean 27.5, variance 25/12·(11 − 12/90); Z = (38 − 27.5 − ½)/√var.
            var tied = new WilcoxonMannWhitneyTest(A, B, H1.TwoTailedNotEqual, 0);
            Assert.Equal(38, tied.W);
            Assert.Equal(10 / Math.Sqrt(25.0 / 12 * (11 - 12.0 / 90)), tied.NormalApproximation.Z, 12);
            // Kruskal-Wallis of {1,2},{3,4},{5,6}: H = 12/42·(9 + 49 + 121)/2 − 21 = 4.571, p = e^(−H/2) on 2 DF.
            var kw = new KruskalWallisTest(new[] { new double[] { 1, 2 }, new double[] { 3, 4 }, new double[] { 5, 6 } });
            Assert.Equal(12.0 / 42 * 179 / 2 - 21, kw.H, 9);
            Assert.Equal(Math.Exp(-kw.H / 2), kw.p.p, 6);
            Assert.Equal(new double[] { 3, 7, 11 }, kw.GroupRanks.Select(r => r.Sum));
        }

        [Fact]
        public void VarianceHomogeneityTests()
        {
            // F = 7.5/2.5 = 3 on (4, 4); interval 3/F(0.975; 4, 4) to 3·F(0.975; 4, 4), F = 9.6045 (table).
            Assert.Equal(3, new IndependentSamples.FTest(A, B, H1.TwoTailedNotEqual, 1).F, 12);
            var ratio = new VarianceRatioEstimator(A, B, Level, Bounds.Both);
            Assert.Equal(3 / 9.6045, ratio.CI.Limits.a, 3);
            Assert.Equal(3 * 9.6045, ratio.CI.Limits.b, 2);
            // |x − x̄|: A 2,1,3,4,0 (mean 2, SS 10), B 1,1,2,2,0 (mean 1.2, SS 2.8): F = 1.6/(12.8/8) = 1.
            // The medians equal the means here, so Brown-Forsythe's F is 1 too.
            Assert.Equal(1, new LeveneTest(new[] { A, B }).F, 12);
            Assert.Equal(1, new BrownForsytheTest(new[] { A, B }).F, 12);
            // Bartlett: [8 ln 5 − 4 ln 7.5 − 4 ln 2.5] / [1 + (1/4 + 1/4 − 1/8)/3] on 1 DF.
            Assert.Equal((8 * Math.Log(5) - 4 * Math.Log(7.5) - 4 * Math.Log(2.5)) / 1.125, new BartlettTest(new[] { A, B }).X2, 12);
            Assert.Throws<ArgumentException>(() => new LeveneTest(new[] { A, new double[] { 1 } }));
        }

        [Fact]
        public void MultipleComparisonsByTheirCriticalValues()
        {
            // MSE = (30 + 10 + 26)/12 = 5.5, SE = √(5.5·2/5). Tukey-Kramer: q(0.95; 3, 12) = 3.773
            // (table), A − B = 4 ± 3.773/√2·SE.
            var names = new[] { "A", "B", "C" };
            double se = Math.Sqrt(5.5 * 0.4);
            var tukey = new TukeyKramerMCA(new[] { A, B, C }, names, Level);
            Assert.Equal(new[] { "A − B", "A − C", "B − C" }, tukey.Contrasts.Select(c => c.Name));
            Assert.Equal(4 + 3.773 / Math.Sqrt(2) * se, tukey.Contrasts[0].Parameter.CI.Limits.b, 2);
            // Dunnett against B (two-sided, 2 comparisons, 12 DF): 2.50 (table).
            var dunnett = new DunnettMCC(new[] { A, B, C }, names, 1, Level);
            Assert.Equal(new[] { "A − B", "C − B" }, dunnett.Contrasts.Select(c => c.Name));
            Assert.Equal(4 - 2.50 * se, dunnett.Contrasts[0].Parameter.CI.Limits.a, 2);
            // Student's t individual: 2·P(T12 > 4/SE) equals the LSD t test's p.
            var t = new StudentTIndividualComparisons(new[] { A, B, C }, names, Level);
            Assert.Equal(2 * new Core.Distributions.TDistribution(12).CCDF(4 / se), t.Contrasts[0].Test.p.p, 12);
            // Hsu with the largest best: C's interval is [0, …], A's and B's are below 0 (C clearly best).
            var hsu = new HsuMCB(new[] { A, B, C }, names, true, Level);
            Assert.Equal(0, hsu.Contrasts[2].Parameter.CI.Limits.a);
            Assert.True(hsu.Contrasts[0].Parameter.CI.Limits.b <= 0 && hsu.Contrasts[0].Parameter.Estimate == -8);
            // Steel-Dwass-Critchlow-Fligner: B and C apart, Z = (15 − 27.5)/√(25·11/12) for B's rank sum;
            // p = P(Q(3, ∞) > √2|Z|) with the studentized range, by its Tukey (q/√2) form.
            var sdcf = new DwassSteelCrithlowFlignerMCA(new[] { A, B, C }, names, Level);
            double z = 12.5 / Math.Sqrt(25 * 11 / 12.0);
            Assert.Equal(new Core.Distributions.TukeyDistribution(3, double.PositiveInfinity).CCDF(z), sdcf.Contrasts[2].Test.p.p, 12);
            Assert.Equal(-12, sdcf.Contrasts[2].Parameter.Estimate);
        }

        [Fact]
        public void TestsAndEstimateOfProportions()
        {
            // [[10, 20], [30, 40]]: expected 12, 18, 28, 42; X² = 4/12 + 4/18 + 4/28 + 4/42 on 1 DF, which the
            // score Z (1/3 − 3/7)/√(0.4·0.6·(1/30 + 1/70)) squares to.
            var counts = new double[,] { { 10, 20 }, { 30, 40 } };
            var pearson = new PearsonChiSquaredTest(counts);
            Assert.Equal(4.0 / 12 + 4.0 / 18 + 4.0 / 28 + 4.0 / 42, pearson.X2, 12);
            Assert.Equal(12, pearson.Expected[0, 0].N, 12);
            Assert.Equal(-2 / Math.Sqrt(12), pearson.Residuals[0, 0].N, 12);
            Assert.Equal(pearson.X2, Math.Pow(new PearsonCochranZTest(counts, H1.TwoTailedNotEqual).Z, 2), 12);
            Assert.Equal(2 * (10 * Math.Log(10 / 12.0) + 20 * Math.Log(20 / 18.0) + 30 * Math.Log(30 / 28.0) + 40 * Math.Log(40 / 42.0)), new LikelihoodRatioTest(counts).X2, 12);
            // Fisher's tea tasting, [[3, 1], [1, 3]]: P(X ≥ 3) = (16 + 1)/70; two-sided twice that.
            var tea = new double[,] { { 3, 1 }, { 1, 3 } };
            Assert.Equal(17 / 70.0, new FisherTest(tea, H1.OneTailedGreaterThan).p.p, 12);
            Assert.Equal(34 / 70.0, new FisherTest(tea, H1.TwoTailedNotEqual).p.p, 12);
            Assert.Throws<ArgumentException>(() => new FisherTest(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } }, H1.TwoTailedNotEqual));
            // Newcombe (1998), Table II example (a): 56/70 − 48/80 = 0.2, method 10 interval 0.0524 to 0.3339.
            var newcombe = new ProportionDifferenceEstimatorNewcombe(56, 70, 48, 80, Level, Bounds.Both);
            Assert.Equal(0.2, newcombe.Estimate, 12);
            Assert.Equal(0.0524, newcombe.CI.Limits.a, 4);
            Assert.Equal(0.3339, newcombe.CI.Limits.b, 4);
        }
    }
}
