namespace IxmeRa.Statistics.OneSample
{
    public class ZTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
