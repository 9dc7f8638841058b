/*
 * CritchlowFlignerEstimator adds no members, so it behaves exactly as its Estimator base.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class CritchlowFlignerEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
