namespace IxmeRa.Statistics.RelatedSamples
{
    public class SignTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
