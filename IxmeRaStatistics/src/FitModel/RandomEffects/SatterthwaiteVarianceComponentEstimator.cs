namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    public class SatterthwaiteVarianceComponentEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
