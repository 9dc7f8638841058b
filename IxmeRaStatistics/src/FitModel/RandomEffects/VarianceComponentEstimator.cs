namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    public class VarianceComponentEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
