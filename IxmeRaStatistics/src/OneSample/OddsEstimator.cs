using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The odds of an event, p / (1 − p), with the proportion's confidence limits transformed the
    /// same way (the odds are monotone in p).
    /// </summary>
    public class OddsEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public OddsEstimator(ProportionEstimator proportion)
        {
            Estimate = Odds(proportion.Estimate);
            CI = new ConfidenceInterval(proportion.CI.ConfidenceLevel, new Interval(Odds(proportion.CI.Limits.a), Odds(proportion.CI.Limits.b)));
        }

        private static double Odds(double p)
        {
            return p >= 1 ? double.PositiveInfinity : p / (1 - p);
        }
    }
}
