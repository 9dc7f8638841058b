/*
 * A one-sample estimator type whose members all come from Estimator.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class StandardQuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
