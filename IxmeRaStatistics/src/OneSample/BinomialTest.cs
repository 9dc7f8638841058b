namespace IxmeRa.Statistics.OneSample
{
    public class BinomialTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
