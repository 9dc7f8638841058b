namespace IxmeRa.Statistics.FitModel
{
    public class LogisticFit
    {
        public class OddsRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
