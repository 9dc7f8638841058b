namespace IxmeRa.Statistics.Survival
{
    public class SurvivalFnTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
