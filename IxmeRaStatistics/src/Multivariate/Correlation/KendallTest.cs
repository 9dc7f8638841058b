namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class KendallTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
