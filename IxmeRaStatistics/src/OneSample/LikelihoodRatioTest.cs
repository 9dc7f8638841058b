namespace IxmeRa.Statistics.OneSample
{
    public class LikelihoodRatioTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
