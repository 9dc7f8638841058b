namespace IxmeRa.Statistics.RelatedSamples
{
    public class FriedmanTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
