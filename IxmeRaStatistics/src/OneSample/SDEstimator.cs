namespace IxmeRa.Statistics.OneSample
{
    public class SDEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
