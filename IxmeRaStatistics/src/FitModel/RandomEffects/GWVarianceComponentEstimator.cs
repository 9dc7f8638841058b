namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    public class GWVarianceComponentEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
