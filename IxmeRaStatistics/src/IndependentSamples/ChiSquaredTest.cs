namespace IxmeRa.Statistics.IndependentSamples
{
    public class ChiSquaredTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
