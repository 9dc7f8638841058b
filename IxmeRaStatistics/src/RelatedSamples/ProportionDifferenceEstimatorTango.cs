using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The difference of paired proportions δ = (b − c)/n with Tango's score interval (Tango 1998,
    /// Statistics in Medicine 17:891): the δ₀ with |T(δ₀)| ≤ z, T(δ₀) = (b − c − nδ₀) /
    /// √(n(2q̂ + δ₀(1 − δ₀))), q̂ the restricted maximum likelihood estimate of the discordant cell
    /// probability, q̂ = (√(B² − 4AC) − B)/(2A), A = 2n, B = −b − c + (2n − b + c)δ₀, C = −cδ₀(1 − δ₀);
    /// the limits found by bisection.
    /// </summary>
    public class ProportionDifferenceEstimatorTango : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public ProportionDifferenceEstimatorTango(double a, double b, double c, double d, ConfidenceLevel level, Bounds bounds)
        {
            double n = a + b + c + d;
            if (n == 0)
                throw new ArgumentException("The table has no pairs.");
            Estimate = (b - c) / n;
            double z = NormalDistribution.Standard.InverseCDF(1 - (bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha));
            Func<double, double> t = delta =>
            {
                double qa = 2 * n, qb = -b - c + (2 * n - b + c) * delta, qc = -c * delta * (1 - delta);
                double q = (Math.Sqrt(Math.Max(0, qb * qb - 4 * qa * qc)) - qb) / (2 * qa);
                double v = n * (2 * q + delta * (1 - delta));
                return v > 0 ? (b - c - n * delta) / Math.Sqrt(v) : (b - c - n * delta) * double.PositiveInfinity;
            };
            // T decreases in δ₀: the lower limit solves T = z, the upper T = −z.
            double lower = Estimate <= -1 ? -1 : Root(d0 => t(d0) - z, -1, Estimate);
            double upper = Estimate >= 1 ? 1 : Root(d0 => t(d0) + z, Estimate, 1);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? -1 : lower, bounds == Bounds.Lower ? 1 : upper));
        }

        /// <summary>
        /// The root of a decreasing f in [lo, hi] by bisection (an end when f keeps its sign).
        /// </summary>
        static double Root(Func<double, double> f, double lo, double hi)
        {
            if (!(f(lo) > 0))
                return lo;
            if (!(f(hi) < 0))
                return hi;
            for (int i = 0; i < 100; ++i)
            {
                double mid = (lo + hi) / 2;
                if (f(mid) > 0)
                    lo = mid;
                else
                    hi = mid;
            }
            return (lo + hi) / 2;
        }
    }
}
