namespace IxmeRa.Statistics.RelatedSamples
{
    public class WilcoxonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
