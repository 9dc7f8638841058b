namespace IxmeRa.Statistics.OneSample
{
    public class BiweightQuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
