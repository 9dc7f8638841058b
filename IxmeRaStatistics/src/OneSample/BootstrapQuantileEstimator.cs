namespace IxmeRa.Statistics.OneSample
{
    public class BootstrapQuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
