namespace IxmeRa.Statistics.OneSample
{
    public class HodgesLehmannEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
