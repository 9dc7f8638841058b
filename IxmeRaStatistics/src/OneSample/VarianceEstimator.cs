namespace IxmeRa.Statistics.OneSample
{
    public class VarianceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
