/*
 * An estimator type that adds nothing to the base Estimator it extends.
 */
namespace IxmeRa.Statistics.RelatedSamples
{
    public class OddsRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
