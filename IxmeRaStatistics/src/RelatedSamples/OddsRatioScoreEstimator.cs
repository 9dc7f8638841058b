namespace IxmeRa.Statistics.RelatedSamples
{
    public class OddsRatioScoreEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
