namespace IxmeRa.Statistics.IndependentSamples
{
    public class MeanDifferenceEstimatorKnownVariance
    {
    }
}
