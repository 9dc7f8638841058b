namespace IxmeRa.Statistics.IndependentSamples
{
    public class LikelihoodRatioTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
