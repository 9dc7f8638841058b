namespace IxmeRa.Statistics.Survival
{
    public class WilcoxonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
