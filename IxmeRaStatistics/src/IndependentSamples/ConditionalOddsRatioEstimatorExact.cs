/*
 * Declares ConditionalOddsRatioEstimatorExact, a class with no members, state or behaviour.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class ConditionalOddsRatioEstimatorExact
    {
    }
}
