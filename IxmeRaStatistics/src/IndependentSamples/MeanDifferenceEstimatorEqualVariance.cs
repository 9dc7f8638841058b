namespace IxmeRa.Statistics.IndependentSamples
{
    public class MeanDifferenceEstimatorEqualVariance
    {
    }
}
