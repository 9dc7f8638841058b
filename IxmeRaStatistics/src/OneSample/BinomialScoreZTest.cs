namespace IxmeRa.Statistics.OneSample
{
    public class BinomialScoreZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
