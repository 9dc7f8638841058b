namespace IxmeRa.Statistics.RelatedSamples
{
    public class MeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
