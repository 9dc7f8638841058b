/*
 * An estimator type with no members beyond those the base Estimator provides.
 */
namespace IxmeRa.Statistics.RelatedSamples
{
    public class LoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
