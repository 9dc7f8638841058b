namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class ProductMomentTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
