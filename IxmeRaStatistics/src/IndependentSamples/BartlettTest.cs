namespace IxmeRa.Statistics.IndependentSamples
{
    public class BartlettTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
