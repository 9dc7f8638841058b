namespace IxmeRa.Statistics.RelatedSamples
{
    public class MeanDifferenceEstimatorKnownVariance
    {
    }
}
