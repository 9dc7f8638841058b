namespace IxmeRa.Statistics.Survival
{
    public class LogRankTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
