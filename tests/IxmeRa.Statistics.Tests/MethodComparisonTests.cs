using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Statistics.RelatedSamples;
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

        // x 1 2 3 4, y 1 3 2 4: Sxx = Syy = 5, Sxy = 4; Deming λ = 2: b = (5 - 10 + √(25 + 128))/8
        // = 0.92116 (least squares: 0.8), a = 2.5 - 2.5 b.
        [Fact]
        public void DemingSlopeFromErrorVarianceRatio()
        {
            var fit = new DemingFit(new double[] { 1, 2, 3, 4 }, new double[] { 1, 3, 2, 4 }, 2, new ConfidenceLevel(0.95));
            Assert.Equal(0.921165, fit.Slope, 5);
            Assert.Equal(2.5 - 2.5 * 0.921165, fit.Intercept, 5);
        }

        // x 1..5, y 1 3 2 4 0: pairwise slopes (the three -1 left out) -4, -0.25, 0.5, 0.5, 1, 2, 2;
        // N = 7, K = 1 below -1, so the slope is the (4 + K)th, 1 (the plain median is 0.5);
        // intercept median(y - x) = median(0, 1, -1, 0, -5) = 0.
        [Fact]
        public void PassingBablokShiftedMedianSlope()
        {
            var fit = new PassingBablokFit(new double[] { 1, 2, 3, 4, 5 }, new double[] { 1, 3, 2, 4, 0 }, new ConfidenceLevel(0.95));
            Assert.Equal(1, fit.Slope, 10);
            Assert.Equal(0, fit.Intercept, 10);
        }
    }
}
