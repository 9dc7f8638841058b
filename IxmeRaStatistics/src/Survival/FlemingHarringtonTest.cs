namespace IxmeRa.Statistics.Survival
{
    public class FlemingHarringtonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
