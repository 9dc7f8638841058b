namespace IxmeRa.Statistics.Normality
{
    public class ShapiroWilkTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
