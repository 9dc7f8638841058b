namespace IxmeRa.Statistics.OneSample
{
    public class OddsEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
