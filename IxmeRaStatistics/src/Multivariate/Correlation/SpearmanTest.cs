namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class SpearmanTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
