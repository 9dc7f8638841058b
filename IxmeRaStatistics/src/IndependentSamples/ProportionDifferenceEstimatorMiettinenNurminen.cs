/*
 * Defines a class that holds no state and has no members.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class ProportionDifferenceEstimatorMiettinenNurminen
    {
    }
}
