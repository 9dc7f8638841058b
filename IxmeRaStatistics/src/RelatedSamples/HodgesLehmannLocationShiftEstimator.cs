namespace IxmeRa.Statistics.RelatedSamples
{
    public class HodgesLehmannLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
