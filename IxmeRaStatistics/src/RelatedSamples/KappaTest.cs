using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The Z test of kappa against a hypothesized value κ0 (Fleiss, Cohen & Everitt 1969):
    /// Z = κ / SE0 for κ0 = 0 (the SE under independence), else Z = (κ − κ0) / SE.
    /// </summary>
    public class KappaTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
        public KappaTest(KappaEstimator kappa, double hypothesizedValue, H1 hypothesis)
        {
            NormalApproximation = new IxmeRa.Core.Statistics.Inference.ZTest((kappa.Estimate - hypothesizedValue) / (hypothesizedValue == 0 ? kappa.SE0 : kappa.SE), hypothesis);
            p = NormalApproximation.p;
        }

        public IxmeRa.Core.Statistics.Inference.ZTest NormalApproximation { get; private set; }
    }
}
