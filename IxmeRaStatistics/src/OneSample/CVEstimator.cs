/*
 * Declares an Estimator subclass that adds no members of its own.
 */
namespace IxmeRa.Statistics.OneSample
{
    public class CVEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
