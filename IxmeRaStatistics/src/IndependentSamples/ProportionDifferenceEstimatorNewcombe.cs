namespace IxmeRa.Statistics.IndependentSamples
{
    public class ProportionDifferenceEstimatorNewcombe
    {
    }
}
