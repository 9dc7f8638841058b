using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The difference of two proportions δ = p₀ − p₁ with Newcombe's hybrid score interval
    /// (Newcombe, Statistics in Medicine 17, 1998, method 10): from the Wilson intervals (lᵢ, uᵢ),
    /// [δ − √((p₀ − l₀)² + (u₁ − p₁)²), δ + √((u₀ − p₀)² + (p₁ − l₁)²)].
    /// </summary>
    public class ProportionDifferenceEstimatorNewcombe : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public ProportionDifferenceEstimatorNewcombe(double x0, double n0, double x1, double n1, ConfidenceLevel level, Bounds bounds)
        {
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            double z = NormalDistribution.Standard.InverseCDF(1 - alpha);
            double p0 = x0 / n0, p1 = x1 / n1;
            Estimate = p0 - p1;
            var w0 = OneSample.ProportionEstimatorWilson.Score(p0, n0, z);
            var w1 = OneSample.ProportionEstimatorWilson.Score(p1, n1, z);
            double lower = Estimate - Math.Sqrt((p0 - w0.a) * (p0 - w0.a) + (w1.b - p1) * (w1.b - p1));
            double upper = Estimate + Math.Sqrt((w0.b - p0) * (w0.b - p0) + (p1 - w1.a) * (p1 - w1.a));
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? -1 : lower, bounds == Bounds.Lower ? 1 : upper));
        }
    }
}
