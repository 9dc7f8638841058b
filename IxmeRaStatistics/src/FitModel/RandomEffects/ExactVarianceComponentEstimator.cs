namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    public class ExactVarianceComponentEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
