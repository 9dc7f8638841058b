using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// The test of Pearson's r (ProductMomentTest's t or Fisher Z approximation).
    /// </summary>
    public class PearsonTest : ProductMomentTest
    {
        public PearsonTest(double[] x, double[] y, H1 h1, double hypothesizedValue)
            : base(CorrelationCoefficient.PearsonR(x, y), x.Length, h1, hypothesizedValue)
        {
        }
    }
}
