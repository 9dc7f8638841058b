using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// The test of Spearman's rs: the product-moment test's approximations applied to the
    /// mid-ranks (t on n - 2 DF for ρ0 = 0).
    /// </summary>
    public class SpearmanTest : ProductMomentTest
    {
        public SpearmanTest(double[] x, double[] y, H1 h1, double hypothesizedValue)
            : base(CorrelationCoefficient.PearsonR(CorrelationCoefficient.MidRanks(x), CorrelationCoefficient.MidRanks(y)), x.Length, h1, hypothesizedValue)
        {
        }
    }
}
