namespace IxmeRa.Statistics.RelatedSamples
{
    public class KappaTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
