using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Diagnostic;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The diagnostic accuracy estimators and the DeLong AUC against published values and hand
    /// computations of their published formulas.
    /// </summary>
    public class DiagnosticPerformanceTests
    {
        [Fact]
        public void RatesTakeTheWilsonOrTheClopperPearsonInterval()
        {
            // Newcombe (1998, Stat. Med. 17:857), example 81/263: Wilson 0.2553-0.3662, exact 0.2527-0.3676.
            var wilson = new RateEstimator(81, 263, 0.95, RateEstimator.Methods.Wilson);
            Assert.Equal(81 / 263.0, wilson.Proportion, 12);
            Assert.Equal(new[] { 0.2553, 0.3662 }, new[] { wilson.CI.LowerLimit, wilson.CI.UpperLimit }.Select(v => Math.Round(v, 4)));
            var exact = new RateEstimator(81, 263, 0.95, RateEstimator.Methods.ClopperPearson);
            Assert.Equal(new[] { 0.2527, 0.3676 }, new[] { exact.CI.LowerLimit, exact.CI.UpperLimit }.Select(v => Math.Round(v, 4)));
            // None positive: the exact interval starts at 0.
            Assert.Equal(0, new RateEstimator(0, 10, 0.95, RateEstimator.Methods.ClopperPearson).CI.LowerLimit);
        }

        [Fact]
        public void TwoByTwoMeasuresWithScoreAndLogitIntervals()
        {
            // TP 231, FP 32, FN 27, TN 54. Hand: Se = 231/258, Sp = 54/86, LR+ = Se/(1-Sp) = 2.40625,
            // LR- = (1-Se)/Sp = 1/6, DOR = 231*54/(32*27) = 14.4375, J = Se + Sp - 1; PPV at the sample's
            // prevalence = 231/263. The Miettinen-Nurminen limits are the roots of their score statistics
            // and the Mercaldo-Wald limits logit⁻¹(logit PV ± 1.96 √Var), both solved by hand (scipy brentq).
            var t = new DiagnosticAccuracy(231, 32, 27, 54, double.NaN, 0.95, RateEstimator.Methods.Wilson, 0.95, 0.95, 0.95);
            Assert.Equal(231 / 258.0 + 54 / 86.0 - 1, t.J.J, 12);
            Assert.Equal(new[] { 2.40625, 1.86610, 3.23700 }, Round(t.LR.Positive, 5));
            Assert.Equal(new[] { 0.16667, 0.11253, 0.24584 }, Round(t.LR.Negative, 5));
            Assert.Equal(new[] { 14.4375, 8.00348, 26.04763 }, Round(t.OR, 5));
            Assert.Equal(231 / 263.0, t.PV.Positive.Estimate, 12);
            var pv = t.PredictiveValuesAt(0.1);
            Assert.Equal(new[] { 0.21096, 0.16842, 0.26087 }, Round(pv.Positive, 5));
            Assert.Equal(new[] { 0.98182, 0.97332, 0.98764 }, Round(pv.Negative, 5));
            // No false positive: LR+ and the DOR are infinite, so is their upper limit.
            var perfect = new DiagnosticAccuracy(10, 0, 2, 20, double.NaN, 0.95, RateEstimator.Methods.Wilson, 0.95, 0.95, 0.95);
            Assert.True(double.IsPositiveInfinity(perfect.LR.Positive.CI.UpperLimit) && perfect.LR.Positive.CI.LowerLimit > 1);
            Assert.True(double.IsPositiveInfinity(perfect.OR.CI.UpperLimit));
        }

        [Fact]
        public void AucAndItsDeLongCovariance()
        {
            // Hanley and McNeil (1982), CT ratings 1-5 of 58 normal (33, 6, 6, 11, 2) and 51 abnormal
            // (3, 2, 2, 11, 33) patients: AUC 0.893.
            Func<int[], double[]> ratings = c => c.SelectMany((n, i) => Enumerable.Repeat(i + 1.0, n)).ToArray();
            var ct = new DelongDelongClarkePearson(new[] { ratings(new[] { 3, 2, 2, 11, 33 }) }, new[] { ratings(new[] { 33, 6, 6, 11, 2 }) }, false);
            Assert.Equal(0.8932, ct.AUC[0], 4);

            // By hand: X = {2, 3}, Y = {1, 2}: ψ = 1, ½, 1, 1, θ = 7/8; V10 = {¾, 1}, V01 = {1, ¾},
            // S10 = S01 = 1/32, Var = S10/2 + S01/2 = 1/32; Z = (7/8 - ½) / √(1/32).
            var d = new DelongDelongClarkePearson(new[] { new[] { 2.0, 3 } }, new[] { new[] { 1.0, 2 } }, false);
            var auc = new DelongDelongClarkePearson.AUCEstimator(d, 0, 0.95, Bounds.Both);
            Assert.Equal(0.875, auc.Estimate, 12);
            Assert.Equal(Math.Sqrt(1 / 32.0), auc.SE, 12);
            Assert.Equal(0.875 - 1.959964 * auc.SE, auc.CI.LowerLimit, 5);
            Assert.Equal(1, auc.CI.UpperLimit);
            Assert.Equal(0.375 / Math.Sqrt(1 / 32.0), auc.Test(H1.TwoTailedNotEqual, 0.5).Z, 12);
        }

        [Fact]
        public void PairedAucsAreComparedWithTheirCovariance()
        {
            // Two tests on 4 positive and 3 negative cases. By hand (DeLong et al. 1988, eq. 3-5):
            // θ = 5/6, 17/24; S = [[0.026042, -0.013310], [-0.013310, 0.045718]]; δ = 1/8,
            // SE = √(S11 + S22 - 2 S12) = 0.313655, Z = 0.398527, p = 0.690242.
            var positives = new[] { new[] { 2.0, 3, 4, 5 }, new[] { 3.0, 1, 4, 2 } };
            var negatives = new[] { new[] { 1.0, 2, 3 }, new[] { 2.0, 2, 1 } };
            var d = new DelongDelongClarkePearson(positives, negatives, true);
            Assert.Equal(-0.013310, d.Covariance[0, 1], 6);
            var contrast = new DelongDelongClarkePearson.SimpleContrast(d, 0, 1, 0.95, Bounds.Both);
            Assert.Equal(0.125, contrast.Difference.Estimate, 12);
            Assert.Equal(0.313655, contrast.Difference.SE, 6);
            var test = contrast.Test(H1.TwoTailedNotEqual);
            Assert.Equal(0.398527, test.Z, 6);
            Assert.Equal(0.690242, test.p.p, 6);
            // Independent curves: no covariance; equivalence within ±0.1 is not shown (max p of the two Z tests).
            Assert.Equal(0, new DelongDelongClarkePearson(positives, negatives, false).Covariance[0, 1]);
            var tost = contrast.EquivalenceTest(0.1);
            Assert.Equal(Math.Max(tost.Hl.p.p, tost.Hu.p.p), tost.p.p);
            Assert.True(tost.p.p > 0.5);
        }

        static double[] Round(Estimator e, int digits)
        {
            return new[] { e.Estimate, e.CI.LowerLimit, e.CI.UpperLimit }.Select(v => Math.Round(v, digits)).ToArray();
        }
    }
}
