namespace IxmeRa.Statistics.OneSample
{
    public class WilcoxonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
