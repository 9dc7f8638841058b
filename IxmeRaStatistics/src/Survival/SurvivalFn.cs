namespace IxmeRa.Statistics.Survival
{
    public class SurvivalFn
    {
        public class MeanEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }

        public class QuantileEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
