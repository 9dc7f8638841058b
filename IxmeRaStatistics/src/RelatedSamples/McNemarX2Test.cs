namespace IxmeRa.Statistics.RelatedSamples
{
    public class McNemarX2Test : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
