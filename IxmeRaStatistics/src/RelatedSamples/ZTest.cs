namespace IxmeRa.Statistics.RelatedSamples
{
    public class ZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
