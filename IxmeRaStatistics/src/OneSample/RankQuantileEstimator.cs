using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The non-parametric p-quantile of a sample by rank (CLSI EP28-A3c): the order statistic at rank
    /// r, interpolated linearly between x₍⌊r⌋₎ and x₍⌊r⌋+1₎, with r = (N + 1)p, Np + 1/2 or
    /// (N + 1/3)p + 1/3; NaN when r falls outside 1..N (too few observations). Its confidence interval
    /// is the distribution-free one between two order statistics x₍ᵣ₁₎ and x₍ᵣ₂₎: with B ~ Binomial(N,
    /// p) the number of observations below the quantile, r₁ the largest rank with P(B ≤ r₁ − 1) ≤ α/2
    /// and r₂ the smallest with P(B ≥ r₂) ≤ α/2 (α for a one-sided bound); a side with no such rank is
    /// unbounded (NaN). For N = 120, p = 0.025 and 90% this gives ranks 1 and 7 (EP28-A3c, Table 8).
    /// </summary>
    public class RankQuantileEstimator : Estimator
    {
        public enum Positions
        {
            NPlusOneP,
            NpPlusHalf,
            NPlusThirdPPlusThird,
        }

        public RankQuantileEstimator(IList<double> sorted, double p, Positions position, ConfidenceLevel level, Bounds bounds = Bounds.Both)
        {
            P = p;
            Estimate = Quantile(sorted, p, position);
            CI = new ConfidenceInterval(level, Limits(sorted, p, level, bounds));
        }

        /// <summary>
        /// The proportion p of the distribution below the quantile.
        /// </summary>
        public double P { get; private set; }

        public static double Rank(int n, double p, Positions position)
        {
            switch (position)
            {
                case Positions.NpPlusHalf:
                    return n * p + 0.5;
                case Positions.NPlusThirdPPlusThird:
                    return (n + 1.0 / 3) * p + 1.0 / 3;
                default:
                    return (n + 1) * p;
            }
        }

        /// <summary>
        /// The quantile of the values sorted ascending; NaN when its rank is outside 1..N.
        /// </summary>
        public static double Quantile(IList<double> sorted, double p, Positions position)
        {
            int n = sorted.Count;
            double r = Rank(n, p, position);
            // A rank a rounding error beyond an end is the end.
            if (r < 1 - 1e-9 || r > n + 1e-9)
                return double.NaN;
            r = Math.Min(Math.Max(r, 1), n);
            int k = (int)Math.Floor(r);
            return k >= n ? sorted[n - 1] : sorted[k - 1] + (r - k) * (sorted[k] - sorted[k - 1]);
        }

        static Interval Limits(IList<double> sorted, double p, ConfidenceLevel level, Bounds bounds)
        {
            int n = sorted.Count;
            if (n == 0 || !level.IsSpecified)
                return Interval.EmptySet;
            double tail = bounds == Bounds.Lower || bounds == Bounds.Upper ? 1 - level.Level : (1 - level.Level) / 2;
            var b = new BinomialDistribution(n, p);
            int r1 = 0;
            while (r1 < n && b.CDF(r1) <= tail)
                ++r1;
            int r2 = n + 1;
            while (r2 > 1 && 1 - b.CDF(r2 - 2) <= tail)
                --r2;
            double lower = bounds == Bounds.Upper ? double.NegativeInfinity : r1 >= 1 ? sorted[r1 - 1] : double.NaN;
            double upper = bounds == Bounds.Lower ? double.PositiveInfinity : r2 <= n ? sorted[r2 - 1] : double.NaN;
            return new Interval(lower, upper);
        }
    }
}
