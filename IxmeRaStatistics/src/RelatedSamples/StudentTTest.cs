namespace IxmeRa.Statistics.RelatedSamples
{
    public class StudentTTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
