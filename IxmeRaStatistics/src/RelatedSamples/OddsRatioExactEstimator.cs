namespace IxmeRa.Statistics.RelatedSamples
{
    public class OddsRatioExactEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
