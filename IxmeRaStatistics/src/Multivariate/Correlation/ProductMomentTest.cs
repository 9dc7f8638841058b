using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// The test of H0: ρ = ρ0 for a product-moment coefficient r of n pairs: with ρ0 = 0 the t
    /// approximation t = r sqrt((n - 2) / (1 - r²)) on n - 2 DF; otherwise Fisher's Z approximation
    /// Z = (atanh r - atanh ρ0) sqrt(n - 3).
    /// </summary>
    public class ProductMomentTest : HypothesisTest
    {
        public ProductMomentTest(double r, int n, H1 h1, double hypothesizedValue)
        {
            if (!(hypothesizedValue > -1 && hypothesizedValue < 1))
                throw new ArgumentException("The hypothesized correlation must lie between -1 and 1.");
            if (hypothesizedValue == 0)
            {
                StudentTApproximation = new TTest(r * Math.Sqrt((n - 2) / (1 - r * r)), n - 2, h1);
                p = StudentTApproximation.p;
            }
            else
            {
                NormalApproximation = new ZTest((PearsonCorrelationCoefficient.Atanh(r) - PearsonCorrelationCoefficient.Atanh(hypothesizedValue)) * Math.Sqrt(n - 3), h1);
                p = NormalApproximation.p;
            }
        }

        public TTest StudentTApproximation { get; protected set; }

        public ZTest NormalApproximation { get; protected set; }
    }
}
