namespace IxmeRa.Statistics.RelatedSamples
{
    public class ProportionDifferenceEstimatorNewcombe
    {
    }
}
