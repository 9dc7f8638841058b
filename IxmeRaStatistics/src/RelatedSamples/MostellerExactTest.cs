namespace IxmeRa.Statistics.RelatedSamples
{
    public class MostellerExactTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
