using System;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Multivariate.Correlation;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    public class CorrelationTests
    {
        static readonly double[] X = { 1, 2, 3, 4, 5, 6 }, Y = { 2, 1, 4, 3, 6, 5 };

        [Fact]
        public void CoefficientsAndTestsMatchAHandComputation()
        {
            // Pearson r = Sxy/sqrt(SxxSyy) = 14.5/17.5; the values are their own ranks, so rs = r.
            Assert.Equal(29.0 / 35, new PearsonCorrelationCoefficient(X, Y, 0.95, Bounds.Both).Estimate, 12);
            var rs = new SpearmanCorrelationCoefficient(X, Y, 0.95, Bounds.Both);
            Assert.Equal(29.0 / 35, rs.Estimate, 12);
            Assert.Equal(0.0519293188, rs.CI.LowerLimit, 8);
            Assert.Equal(0.9806845993, rs.CI.UpperLimit, 8);
            // Kendall: 12 concordant, 3 discordant pairs: tau = 9/15; Z = S/sqrt(n(n-1)(2n+5)/18) = 9/sqrt(85/3).
            var tau = new KendallCorrelationCoefficient(X, Y, 0.95, Bounds.Lower);
            Assert.Equal(0.6, tau.Estimate, 12);
            Assert.Equal(1.0, tau.CI.UpperLimit);
            var kendall = new KendallTest(X, Y, H1.TwoTailedNotEqual, 0);
            Assert.Equal(9 / Math.Sqrt(85.0 / 3), kendall.NormalApproximation.Z, 12);
            Assert.Equal(0.0908739400, kendall.p.p, 8);
            // t = r sqrt((n-2)/(1-r²)) = 2.9598 on 4 DF; a nonzero ρ0 takes Fisher's Z instead.
            var pearson = new PearsonTest(X, Y, H1.TwoTailedNotEqual, 0);
            Assert.Equal(2.9598001059, pearson.StudentTApproximation.t, 9);
            Assert.Equal(0.0415626822, pearson.p.p, 8);
            var fisher = new PearsonTest(X, Y, H1.OneTailedGreaterThan, 0.5);
            Assert.Null(fisher.StudentTApproximation);
            Assert.Equal(0.5 * (Math.Log(64.0 / 6) - Math.Log(3)) * Math.Sqrt(3), fisher.NormalApproximation.Z, 12);
            Assert.Throws<ArgumentException>(() => new PearsonCorrelationCoefficient(new double[] { 1, 2, 3 }, new double[] { 1, 2, 4 }, 0.95, Bounds.Both));
        }
    }
}
