namespace IxmeRa.Statistics.IndependentSamples
{
    public class VarianceRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
