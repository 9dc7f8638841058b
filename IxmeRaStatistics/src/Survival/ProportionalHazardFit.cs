namespace IxmeRa.Statistics.Survival
{
    public partial class ProportionalHazardFit
    {
        public partial class HazardRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
