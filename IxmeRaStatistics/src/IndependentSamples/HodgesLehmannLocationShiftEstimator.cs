namespace IxmeRa.Statistics.IndependentSamples
{
    public class HodgesLehmannLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
    }
}
