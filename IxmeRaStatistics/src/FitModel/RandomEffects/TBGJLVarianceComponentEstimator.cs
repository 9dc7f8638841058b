namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    public class TBGJLVarianceComponentEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
