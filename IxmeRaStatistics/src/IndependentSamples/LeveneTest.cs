namespace IxmeRa.Statistics.IndependentSamples
{
    public class LeveneTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
