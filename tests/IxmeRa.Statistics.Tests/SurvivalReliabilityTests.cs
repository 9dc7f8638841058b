using System.Linq;
using IxmeRa.Statistics.Survival;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// Kaplan-Meier, its intervals and bands, and the weighted log-rank tests against published
    /// values and hand computations of their published formulas.
    /// </summary>
    public class SurvivalReliabilityTests
    {
        // Freireich et al. (1963), as in Gehan (1965): weeks of remission, 6-MP and placebo (1: relapse).
        static readonly SurvivalFn Drug = Fn(new double[] { 6, 6, 6, 6, 7, 9, 10, 10, 11, 13, 16, 17, 19, 20, 22, 23, 25, 32, 32, 34, 35 }, "111010100110001100000");
        static readonly SurvivalFn Placebo = Fn(new double[] { 1, 1, 2, 2, 3, 4, 4, 5, 5, 8, 8, 8, 8, 11, 11, 12, 12, 15, 17, 22, 23 }, new string('1', 21));

        static SurvivalFn Fn(double[] times, string events)
        {
            return new SurvivalFn(times, events.Select(c => c == '1'));
        }

        [Fact]
        public void KaplanMeierWithGreenwoodErrorsRestrictedMeanAndQuartiles()
        {
            // S(6) = 18/21, S(23) = 0.448179 (·16/17·14/15·11/12·10/11·6/7·5/6); Greenwood σ²(6) = 3/(21·18):
            // SE 0.076360; σ²(23) = 0.090185: SE 0.134591 (Klein and Moeschberger's table 4.1).
            Assert.Equal(new[] { 6.0, 7, 9, 10, 11, 13, 16, 17, 19, 20, 22, 23, 25, 32, 34, 35 }, Drug.Points.Select(p => p.T));
            var six = Drug.Points[0];
            Assert.Equal(new[] { 21, 3, 1 }, new[] { six.AtRisk, six.Events, six.Censored });
            Assert.Equal(18 / 21.0, six.S, 12);
            Assert.Equal(0.076360, six.SE, 6);
            Assert.Equal(0.448179, Drug.At(30), 6);
            Assert.Equal(0.134591, Drug.Points[11].SE, 6);
            Assert.Equal(12 / 21.0, Drug.PcntCensored, 12);

            // Pointwise 95% on log(−log S) at 6: θ = exp(1.959964·0.089087/ln(6/7)) = 0.322150: S^(1/θ), S^θ.
            var ci = SurvivalFn.PointwiseCI(six, 1.959964, true);
            Assert.Equal(0.619723, ci.a, 5);
            Assert.Equal(0.951553, ci.b, 5);

            // Area under S to the last time, 35 (censored: biased): 6 + 0.857143 + 3·0.806723 + 3·0.752941
            // + 3·0.690196 + 6·0.627451 + 0.537815 + 12·0.448179 = 23.287395.
            var mean = Drug.Mean(double.NaN, 0.95);
            Assert.Equal(23.287395, mean.Estimate, 4);
            Assert.True(mean.IsBiased);
            Assert.False(Drug.Mean(30, 0.95).IsBiased);
            // SE by Σ A² d / (Y (Y − d)): from the event times 23, 22, 16, 13, 10, 7, 6.
            double[] a = { 5.378151, 5.915966, 9.680672, 11.751260, 14.010084, 16.430252, 17.287395 };
            double[] h = { 1 / 30.0, 1 / 42.0, 1 / 110.0, 1 / 132.0, 1 / 210.0, 1 / 272.0, 3 / 378.0 };
            Assert.Equal(System.Math.Sqrt(a.Zip(h, (x, y) => x * x * y).Sum()), mean.SE, 5);

            // Median 23 (S 0.538 → 0.448); Q1 13 (S(10) = 0.753 > 0.75 ≥ S(13) = 0.690); S stays above 0.25.
            Assert.Equal(23, Drug.Quantile(0.5, 0.95, true).Estimate);
            Assert.Equal(13, Drug.Quantile(0.25, 0.95, true).Estimate);
            Assert.True(double.IsNaN(Drug.Quantile(0.75, 0.95, true).Estimate));
            // Its interval: from where the lower limit first reaches 0.5 to where the upper does (placebo, log-log:
            // 0.4254 at 4, 0.4818 at 11).
            var median = Placebo.Quantile(0.5, 0.95, true);
            Assert.Equal(8, median.Estimate);
            Assert.Equal(4, median.CI.LowerLimit);
            Assert.Equal(11, median.CI.UpperLimit);
        }

        [Fact]
        public void SimultaneousBandsCriticalValues()
        {
            // Hall-Wellner over [a, a]: |N(0, a(1 − a))|; over nearly all of [0, 1]: the Kolmogorov 1.3581.
            Assert.Equal(1.959964 * System.Math.Sqrt(0.3 * 0.7), SurvivalFn.HallWellnerCriticalValue(0.3, 0.3, 0.95), 5);
            Assert.Equal(1.3581, SurvivalFn.HallWellnerCriticalValue(1e-12, 0.9999, 0.95), 3);
            // Nair, Miller-Siegmund: 4φ(c)/c + φ(c)(c − 1/c) ln 81 = 0.05 at c = 3.05417 (by hand, bisection).
            Assert.Equal(3.05417, SurvivalFn.EqualPrecisionCriticalValue(0.1, 0.9, 0.95), 4);

            var band = Drug.SimultaneousBand(0.95, true, false);
            Assert.True(double.IsNaN(band[15].a));
            Assert.True(band[0].a < Drug.Points[0].S && band[0].b > Drug.Points[0].S);
        }

        [Fact]
        public void WeightedLogRankTests()
        {
            // Gehan's data: log-rank X² = 16.79, Gehan-Wilcoxon 13.46 (1 DF, as SAS LIFETEST prints them).
            var groups = new[] { Drug, Placebo };
            Assert.Equal(16.7929, new LogRankTest(groups).X2, 4);
            Assert.Equal(13.4579, new WilcoxonTest(groups).X2, 4);
            Assert.Equal(new LogRankTest(groups).X2, new FlemingHarringtonTest(groups, 0, 0).X2, 10);
            Assert.Equal(1.0, (double)new LogRankTest(groups).X2Distribution.DF);

            // By hand, A 1, 3 and B 2, 4: at 1, 2, 3 (4, 3, 2 at risk) O − E for A is ½, −⅓, ½, the variances
            // ¼, 2/9, ¼: log-rank (2/3)² / (13/18); weights √Y: 1.129757² / (13/6); Y: 2²/7;
            // S(t−)^0 (1 − S(t−))^1 = 0, ¼, ½: (1/6)² / (0.076389).
            var small = new[] { Fn(new double[] { 1, 3 }, "11"), Fn(new double[] { 2, 4 }, "11") };
            Assert.Equal(8 / 13.0, new LogRankTest(small).X2, 10);
            Assert.Equal(1.129757 * 1.129757 / (13 / 6.0), new TaroneWareTest(small).X2, 4);
            Assert.Equal(4 / 7.0, new WilcoxonTest(small).X2, 10);
            Assert.Equal(0.363636, new FlemingHarringtonTest(small, 0, 1).X2, 5);

            // Three groups: 2 DF; one group: no test.
            Assert.Equal(2.0, (double)new LogRankTest(new[] { Drug, Placebo, small[0] }).X2Distribution.DF);
            Assert.True(new LogRankTest(new[] { Drug }).p.IsNaN);
        }
    }
}
