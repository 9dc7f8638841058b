namespace IxmeRa.Statistics.OneSample
{
    public class MeanEstimatorKnownVariance
    {
    }
}
