using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;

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
            Estimate = new Quantile(d, 0.5).Value;
            CI = new ConfidenceInterval(level, OneSample.MedianEstimator.OrderStatisticInterval(d, new BinomialDistribution(d.Length, 0.5), level, bounds));
        }
    }
}
