namespace IxmeRa.Statistics.OneSample
{
    public class ProportionEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
