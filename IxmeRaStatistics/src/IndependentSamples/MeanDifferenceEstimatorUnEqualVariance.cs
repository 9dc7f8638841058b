namespace IxmeRa.Statistics.IndependentSamples
{
    public class MeanDifferenceEstimatorUnEqualVariance
    {
    }
}
