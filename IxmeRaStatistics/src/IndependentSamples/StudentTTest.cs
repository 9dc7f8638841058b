namespace IxmeRa.Statistics.IndependentSamples
{
    public class StudentTTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
