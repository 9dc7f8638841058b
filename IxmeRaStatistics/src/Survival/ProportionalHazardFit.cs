namespace IxmeRa.Statistics.Survival
{
    public class ProportionalHazardFit
    {
        public class HazardRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
