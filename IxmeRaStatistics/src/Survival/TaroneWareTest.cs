namespace IxmeRa.Statistics.Survival
{
    public class TaroneWareTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
