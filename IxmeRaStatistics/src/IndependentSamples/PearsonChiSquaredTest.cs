namespace IxmeRa.Statistics.IndependentSamples
{
    public class PearsonChiSquaredTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
