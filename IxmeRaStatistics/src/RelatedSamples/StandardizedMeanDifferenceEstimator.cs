namespace IxmeRa.Statistics.RelatedSamples
{
    public class StandardizedMeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
