namespace IxmeRa.Statistics.OneSample
{
    public class MedianEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
