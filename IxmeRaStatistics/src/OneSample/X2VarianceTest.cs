namespace IxmeRa.Statistics.OneSample
{
    public class X2VarianceTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
