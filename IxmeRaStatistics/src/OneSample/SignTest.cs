namespace IxmeRa.Statistics.OneSample
{
    public class SignTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
