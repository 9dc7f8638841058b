namespace IxmeRa.Statistics.OneSample
{
    public class MeanEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
