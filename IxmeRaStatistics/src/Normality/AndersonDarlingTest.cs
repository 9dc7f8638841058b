namespace IxmeRa.Statistics.Normality
{
    public class AndersonDarlingTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
