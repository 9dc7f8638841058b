using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Statistics.RelatedSamples;
using System.Linq;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    public class MethodComparisonTests
    {
        // d = 1..5: d̄ 3, s 1.5811; 95% LoA 3 ∓ 1.96 s = -0.0990, 6.0990; SE of a limit
        // s √(1/5 + 1.96²/8) = 1.3040; upper limit's CI 6.0990 ∓ 2.7764 × 1.3040 = 2.4784, 9.7195.
        [Fact]
        public void BlandAltmanLimitsOfAgreementWithIntervals()
        {
            var loa = new BlandAltmanLoAEstimator(new double[] { 1, 2, 3, 4, 5 }, 0.95, new ConfidenceLevel(0.95));
            Assert.Equal(3, loa.MeanDifference.Estimate, 10);
            Assert.Equal(-0.098975, loa.Lower.Estimate, 5);
            Assert.Equal(6.098975, loa.Upper.Estimate, 5);
            Assert.Equal(1.3040153, loa.Upper.SE, 6);
            Assert.Equal(2.478448, loa.Upper.CI.Limits.a, 4);
            Assert.Equal(9.719502, loa.Upper.CI.Limits.b, 4);
        }

        // x 1 2 3 4, y 1 3 2 4: Sxx = Syy = 5, Sxy = 4; Deming λ = σ²x/σ²y = 2:
        // b = (2·5 - 5 + √(25 + 4·2·16))/(2·2·4) = 1.085582, a = 2.5 - 2.5 b; least squares b = 0.8,
        // weighted by 1/x² b = 25/26, a = 2/13. The weighted Deming fit of points on a line through 0
        // is the line itself.
        [Fact]
        public void LinesOfYOnX()
        {
            var ols = new SimpleLSFit(new double[] { 1, 2, 3, 4 }, new double[] { 1, 3, 2, 4 }, false, new ConfidenceLevel(0.95));
            Assert.Equal(0.8, ols.Slope.Estimate.Estimate, 10);
            Assert.Equal(25 / 26.0, new SimpleLSFit(new double[] { 1, 2, 3, 4 }, new double[] { 1, 3, 2, 4 }, true, new ConfidenceLevel(0.95)).Slope.Estimate.Estimate, 10);
            var fit = new DemingFit(new double[] { 1, 2, 3, 4 }, new double[] { 1, 3, 2, 4 }, 2, new ConfidenceLevel(0.95));
            Assert.Equal(1.085582, fit.Slope.Estimate.Estimate, 5);
            Assert.Equal(2.5 - 2.5 * 1.085582, fit.Intercept.Estimate.Estimate, 5);
            var weighted = new DemingFit(new double[] { 1, 2, 4, 8 }, new double[] { 1.1, 2.2, 4.4, 8.8 }, 1, true, new ConfidenceLevel(0.95));
            Assert.Equal(1.1, weighted.Slope.Estimate.Estimate, 8);
            Assert.Throws<System.ArgumentException>(() => new DemingFit(new double[] { 0, 2, 4 }, new double[] { 1, 2, 4 }, 1, true, new ConfidenceLevel(0.95)));
        }

        // x 1..5, y 1 3 2 4 0: pairwise slopes (the three -1 left out) -4, -0.25, 0.5, 0.5, 1, 2, 2;
        // N = 7, K = 1 below -1, so the slope is the (4 + K)th, 1 (the plain median is 0.5);
        // intercept median(y - x) = median(0, 1, -1, 0, -5) = 0.
        [Fact]
        public void PassingBablokShiftedMedianSlope()
        {
            var fit = new PassingBablokFit(new double[] { 1, 2, 3, 4, 5 }, new double[] { 1, 3, 2, 4, 0 }, new ConfidenceLevel(0.95));
            Assert.Equal(1, fit.Slope.Estimate.Estimate, 10);
            Assert.Equal(0, fit.Intercept.Estimate.Estimate, 10);
        }

        // About y = x: the 10 points x = 1..10 lie above (y = x + 1), the 10 after below (y = x - 1);
        // L = M = 10 score ±1, the cusum along the line peaks at 10, K = 10/√21 = 2.1822 and
        // p = 2 Σ (-1)^(k-1) exp(-2k²K²) ≈ 2 exp(-2K²) = 1.4618e-4.
        [Fact]
        public void PassingBablokCusumTestOfLinearity()
        {
            var x = Enumerable.Range(1, 20).Select(i => (double)i).ToArray();
            var test = new PassingBablokFit.CusumLinearityTest(x, x.Select(v => v <= 10 ? v + 1 : v - 1).ToArray(), 0, 1);
            Assert.Equal(10, test.Cusum.Max(), 10);
            Assert.Equal(2.182179, test.Statistic, 6);
            Assert.Equal(1.4618e-4, test.p.p, 8);
        }

        // Bland & Altman (1999) 3.2: D on Z by least squares, b = Σ(z - z̄)(d - d̄)/Σ(z - z̄)² = 1.3/17.5
        // = 0.074286, a = 1.36667 - 3.5 b = 1.10667, Sy.x 0.184907, SE(b) = Sy.x/√17.5 = 0.044201;
        // the absolute residuals on Z times √(π/2): 0.071618 + 0.028647 Z.
        [Fact]
        public void RegressionBasedLimitsOfAgreement()
        {
            var loa = new BlandAltmanLoARegress(new double[] { 1, 2, 3, 4, 5, 6 }, new[] { 1.2, 1.1, 1.5, 1.3, 1.7, 1.4 }, true, true, 0.95, new ConfidenceLevel(0.95));
            Assert.Equal(0.074286, loa.ProportionalBias.Estimate, 6);
            Assert.Equal(1.106667, loa.ConstantBias.Estimate, 6);
            Assert.Equal(0.044201, loa.ProportionalBias.SE, 6);
            Assert.Equal(0.184907, loa.SD, 6);
            Assert.Equal(0.028647, loa.SlopeSD.Estimate, 6);
            Assert.Equal(1.106667 + 0.074286 * 2 + 1.959964 * (0.071618 + 0.028647 * 2), loa.Upper(2), 5);
        }

        // d = 1..79: the 2.5% and 97.5% quantiles are the order statistics of rank 80p = 2 and 78,
        // the median rank 40; with 5 differences the rank 6 × 0.025 is below 1, so no limit.
        [Fact]
        public void NonParametricLimitsOfAgreementAreQuantiles()
        {
            var loa = new NonParametricLoAEstimator(System.Linq.Enumerable.Range(1, 79).Select(i => (double)i).ToArray(), 0.95, new ConfidenceLevel(0.95));
            Assert.Equal(40, loa.MedianDifference.Estimate, 10);
            Assert.Equal(2, loa.Lower.Estimate, 10);
            Assert.Equal(78, loa.Upper.Estimate, 10);
            Assert.True(double.IsNaN(new NonParametricLoAEstimator(new double[] { 1, 2, 3, 4, 5 }, 0.95, new ConfidenceLevel(0.95)).Lower.Estimate));
        }

        // Fleiss, Cohen & Everitt (1969) as in Fleiss (1981, ch. 13): two psychiatrists, 100 subjects,
        // Po 0.89, Pe 0.66, κ = 0.23/0.34 = 0.676, SE 0.0877, SE under κ = 0 0.0762 (Z = 8.88); quadratic
        // weights 1 - (i - j)²/4 give κw 0.7553.
        [Fact]
        public void CohensKappaWithFleissCohenEverittStandardErrors()
        {
            var table = new double[,] { { 75, 1, 4 }, { 5, 4, 1 }, { 0, 0, 10 } };
            var kappa = new KappaEstimator(table, KappaEstimator.Weights(3, 0), new ConfidenceLevel(0.95), Bounds.Both);
            Assert.Equal(0.89, kappa.Po, 10);
            Assert.Equal(0.66, kappa.Pe, 10);
            Assert.Equal(0.676471, kappa.Estimate, 6);
            Assert.Equal(0.087703, kappa.SE, 6);
            Assert.Equal(0.076187, kappa.SE0, 6);
            Assert.Equal(0.676471 - 1.959964 * 0.087703, kappa.CI.Limits.a, 5);
            Assert.Equal(8.8790, new KappaTest(kappa, 0, H1.TwoTailedNotEqual).NormalApproximation.Z, 3);
            Assert.Equal(0.755319, new KappaEstimator(table, KappaEstimator.Weights(3, 2), new ConfidenceLevel(0.95), Bounds.Both).Estimate, 6);
        }
    }
}
