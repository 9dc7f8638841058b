/*
 * Declares a class with no base type beyond object and no members.
 */
namespace IxmeRa.Statistics.IndependentSamples
{
    public class OddsRatioEstimatorMiettinenNurminen
    {
    }
}
