namespace IxmeRa.Statistics.IndependentSamples
{
    public class StandardizedMeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
