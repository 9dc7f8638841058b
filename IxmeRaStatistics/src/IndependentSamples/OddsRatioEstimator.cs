/*
 * Declares an Estimator subclass that adds nothing to what Estimator provides.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class OddsRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
