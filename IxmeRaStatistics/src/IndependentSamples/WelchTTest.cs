namespace IxmeRa.Statistics.IndependentSamples
{
    public class WelchTTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
