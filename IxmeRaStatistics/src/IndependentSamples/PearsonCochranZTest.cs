namespace IxmeRa.Statistics.IndependentSamples
{
    public class PearsonCochranZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
