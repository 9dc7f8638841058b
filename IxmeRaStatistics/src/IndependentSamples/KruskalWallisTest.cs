namespace IxmeRa.Statistics.IndependentSamples
{
    public class KruskalWallisTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
