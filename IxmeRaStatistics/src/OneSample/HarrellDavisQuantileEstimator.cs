namespace IxmeRa.Statistics.OneSample
{
    public class HarrellDavisQuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
