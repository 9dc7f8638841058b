using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The median of the differences θΔ with the distribution-free (Thompson-Savur) interval
    /// [d₍ₖ₎, d₍ₙ₊₁₋ₖ₎] of the ordered differences, k the largest with P(B ≤ k − 1) ≤ α/2 for
    /// B ~ Binomial(n, ½) (α for a one-sided bound); unbounded when no k qualifies.
    /// </summary>
    public class MedianLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public MedianLocationShiftEstimator(IList<double> differences, ConfidenceLevel level, Bounds bounds)
        {
            var d = PairedValues.Check(differences, 1).OrderBy(v => v).ToArray();
            int n = d.Length, k = 0;
            Estimate = PairedValues.Median(d);
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            var binomial = new BinomialDistribution(n, 0.5);
            while (k + 1 <= (n + 1) / 2 && binomial.CDF(k) <= alpha)
                ++k;
            double lower = k == 0 ? double.NegativeInfinity : d[k - 1], upper = k == 0 ? double.PositiveInfinity : d[n - k];
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? double.NegativeInfinity : lower, bounds == Bounds.Lower ? double.PositiveInfinity : upper));
        }
    }
}
