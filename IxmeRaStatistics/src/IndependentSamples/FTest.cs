namespace IxmeRa.Statistics.IndependentSamples
{
    public class FTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
