/*
 * A one-sample estimator type that declares nothing beyond Estimator's members.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class StandardizedMeanEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
