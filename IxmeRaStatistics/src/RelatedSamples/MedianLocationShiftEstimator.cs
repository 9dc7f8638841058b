using System.Collections.Generic;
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
            var median = new OneSample.MedianEstimator(PairedValues.Check(differences, 1), level, bounds);
            Estimate = median.Estimate;
            CI = median.CI;
        }
    }
}
