namespace IxmeRa.Statistics.IndependentSamples
{
    public class BrownForsytheTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
