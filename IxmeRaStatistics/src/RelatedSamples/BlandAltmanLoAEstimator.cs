namespace IxmeRa.Statistics.RelatedSamples
{
    public class BlandAltmanLoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public class LoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
