using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The proportion with the Clopper-Pearson exact interval (Clopper &amp; Pearson 1934):
    /// [Beta(α/2; x, n−x+1), Beta(1−α/2; x+1, n−x)], 0 when x = 0 and 1 when x = n.
    /// </summary>
    public class ProportionEstimatorExact : ProportionEstimator
    {
        public ProportionEstimatorExact(double x, double n, ConfidenceLevel level, Bounds bounds) : base(x, n)
        {
            double alpha = bounds == Bounds.Both ? level.Alpha.Half : level.Alpha;
            double lower = x == 0 ? 0 : new BetaDistribution(x, n - x + 1).InverseCDF(alpha);
            double upper = x == n ? 1 : new BetaDistribution(x + 1, n - x).InverseCDF(1 - alpha);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? 0 : lower, bounds == Bounds.Lower ? 1 : upper));
        }
    }
}
