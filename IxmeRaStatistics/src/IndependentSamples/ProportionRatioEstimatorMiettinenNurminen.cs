/*
 * Declares a class with no members, deriving only from object.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class ProportionRatioEstimatorMiettinenNurminen
    {
    }
}
