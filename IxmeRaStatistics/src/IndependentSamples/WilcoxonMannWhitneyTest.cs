namespace IxmeRa.Statistics.IndependentSamples
{
    public class WilcoxonMannWhitneyTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
