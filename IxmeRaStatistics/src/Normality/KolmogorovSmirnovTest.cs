namespace IxmeRa.Statistics.Normality
{
    public class KolmogorovSmirnovTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
