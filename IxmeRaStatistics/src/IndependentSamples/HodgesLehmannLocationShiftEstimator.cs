using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The Hodges-Lehmann estimate of the location shift Δ (F₀(x) = F₁(x − Δ)): the median of the
    /// n₀n₁ differences x₀ᵢ − x₁ⱼ, with the distribution-free interval [D₍C₎, D₍n₀n₁+1−C₎] of the
    /// ordered differences (Hollander &amp; Wolfe, Nonparametric Statistical Methods, 4.3):
    /// C the largest with P(U ≤ C − 1) ≤ α/2 for the Mann-Whitney U (exact without ties and
    /// n ≤ 50 a sample), else C = n₀n₁/2 − z(1 − α/2)√(n₀n₁(N + 1)/12) rounded; one α in one tail
    /// for a one-sided bound. Unbounded when C &lt; 1.
    /// </summary>
    public class HodgesLehmannLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public HodgesLehmannLocationShiftEstimator(IList<double> x0, IList<double> x1, ConfidenceLevel level, Bounds bounds)
            : this(x0, x1, level, bounds, double.NaN)
        {
        }

        /// <summary>
        /// With critical a (not NaN), the interval of the normal approximation with a in place of
        /// z(1 − α/2), e.g. a simultaneous critical value of multiple comparisons.
        /// </summary>
        internal HodgesLehmannLocationShiftEstimator(IList<double> x0, IList<double> x1, ConfidenceLevel level, Bounds bounds, double critical)
        {
            if (x0.Count == 0 || x1.Count == 0)
                throw new ArgumentException("Each group needs at least 1 observation.");
            var d = x0.SelectMany(a => x1.Select(b => a - b)).OrderBy(v => v).ToArray();
            int m = d.Length;
            Estimate = m % 2 == 1 ? d[m / 2] : (d[m / 2 - 1] + d[m / 2]) / 2;

            double ties;
            GroupValues.Ranks(new[] { x0.ToArray(), x1.ToArray() }, out ties);
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            int c;
            if (double.IsNaN(critical) && ties == 0 && x0.Count <= 50 && x1.Count <= 50)
            {
                var w = new WilcoxonMannWhitneyDistribution(x0.Count, x1.Count);
                c = 0;
                while (c + 1 <= m && w.CDF(w.Support.a + c) <= alpha)
                    ++c;
            }
            else
            {
                double z = double.IsNaN(critical) ? NormalDistribution.Standard.InverseCDF(1 - alpha) : critical;
                c = (int)Math.Round(m / 2.0 - z * Math.Sqrt(m * (x0.Count + x1.Count + 1) / 12.0));
            }
            double lower = c < 1 ? double.NegativeInfinity : d[c - 1], upper = c < 1 ? double.PositiveInfinity : d[m - c];
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? double.NegativeInfinity : lower, bounds == Bounds.Lower ? double.PositiveInfinity : upper));
        }
    }
}
