using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The variance ratio λ = σ₀²/σ₁² estimated by s₀²/s₁², with the F-based interval
    /// [λ̂ / F(1 − α/2), λ̂ / F(α/2)] on n₀ − 1 and n₁ − 1 DF (one-sided: F(1 − α) or F(α)).
    /// </summary>
    public class VarianceRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public VarianceRatioEstimator(IList<double> x0, IList<double> x1, ConfidenceLevel level, Bounds bounds)
        {
            Estimate = GroupValues.Variance(x0) / GroupValues.Variance(x1);
            var f = new FDistribution(x0.Count - 1, x1.Count - 1);
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            double lower = bounds == Bounds.Upper ? 0 : Estimate / f.InverseCDF(1 - alpha);
            double upper = bounds == Bounds.Lower ? double.PositiveInfinity : Estimate / f.InverseCDF(alpha);
            CI = new ConfidenceInterval(level, new Interval(lower, upper));
        }
    }
}
