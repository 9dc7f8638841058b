using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The difference of paired proportions δ = (b − c)/n of the 2×2 table [[a, b], [c, d]] with
    /// Newcombe's hybrid score interval (Newcombe 1998, Statistics in Medicine 17:2635, method 10):
    /// the Wilson intervals (l₁, u₁), (l₂, u₂) of p₁ = (a + b)/n and p₂ = (a + c)/n combined with the
    /// correlation φ = (ad − bc)/√((a + b)(c + d)(a + c)(b + d)) (0 when a margin is empty):
    /// L = δ − √((p₁ − l₁)² − 2φ(p₁ − l₁)(u₂ − p₂) + (u₂ − p₂)²), U = δ + √((u₁ − p₁)² − 2φ(u₁ − p₁)(p₂ − l₂) + (p₂ − l₂)²).
    /// </summary>
    public class ProportionDifferenceEstimatorNewcombe : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public ProportionDifferenceEstimatorNewcombe(double a, double b, double c, double d, ConfidenceLevel level, Bounds bounds)
        {
            double n = a + b + c + d;
            if (n == 0)
                throw new ArgumentException("The table has no pairs.");
            double p1 = (a + b) / n, p2 = (a + c) / n;
            Estimate = p1 - p2;
            double z = NormalDistribution.Standard.InverseCDF(1 - (bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha));
            var w1 = OneSample.ProportionEstimatorWilson.Score(p1, n, z);
            var w2 = OneSample.ProportionEstimatorWilson.Score(p2, n, z);
            double margins = (a + b) * (c + d) * (a + c) * (b + d);
            double phi = margins > 0 ? (a * d - b * c) / Math.Sqrt(margins) : 0;
            double lower = Estimate - Math.Sqrt(Sq(p1 - w1.a) - 2 * phi * (p1 - w1.a) * (w2.b - p2) + Sq(w2.b - p2));
            double upper = Estimate + Math.Sqrt(Sq(w1.b - p1) - 2 * phi * (w1.b - p1) * (p2 - w2.a) + Sq(p2 - w2.a));
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? -1 : lower, bounds == Bounds.Lower ? 1 : upper));
        }

        static double Sq(double x)
        {
            return x * x;
        }
    }
}
