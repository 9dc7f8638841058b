namespace IxmeRa.Statistics.RelatedSamples
{
    public class ProportionDifferenceEstimatorTango
    {
    }
}
