/*
 * A one-sample estimator type that adds no members to Estimator.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class QuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
