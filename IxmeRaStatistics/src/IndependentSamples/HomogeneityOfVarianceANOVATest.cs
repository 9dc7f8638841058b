namespace IxmeRa.Statistics.IndependentSamples
{
    public class HomogeneityOfVarianceANOVATest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
    }
}
