namespace IxmeRa.Statistics.RelatedSamples
{
    public class MedianLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
