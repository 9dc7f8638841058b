namespace IxmeRa.Statistics.IndependentSamples
{
    public class ZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
