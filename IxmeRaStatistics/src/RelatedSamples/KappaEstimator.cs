namespace IxmeRa.Statistics.RelatedSamples
{
    public class KappaEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
