namespace IxmeRa.Statistics.OneSample
{
    public class TTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
