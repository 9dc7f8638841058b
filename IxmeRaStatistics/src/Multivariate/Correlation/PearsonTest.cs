namespace IxmeRa.Statistics.Multivariate.Correlation
{
    public class PearsonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
