namespace IxmeRa.Statistics.RelatedSamples
{
    public class NonParametricLoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
