namespace IxmeRa.Statistics.IndependentSamples
{
    public class TTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
