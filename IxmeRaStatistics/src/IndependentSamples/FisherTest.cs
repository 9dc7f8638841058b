namespace IxmeRa.Statistics.IndependentSamples
{
    public class FisherTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
