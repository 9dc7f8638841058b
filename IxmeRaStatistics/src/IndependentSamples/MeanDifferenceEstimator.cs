namespace IxmeRa.Statistics.IndependentSamples
{
    public class MeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
