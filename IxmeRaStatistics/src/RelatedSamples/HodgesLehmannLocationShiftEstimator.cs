using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The Hodges-Lehmann estimate of the shift of paired data: the median of the M = n(n + 1)/2
    /// Walsh averages (dᵢ + dⱼ)/2, i ≤ j, with the interval [W₍C₎, W₍M+1−C₎] of the ordered averages
    /// (Hollander &amp; Wolfe, Nonparametric Statistical Methods, 3.2): C the largest with
    /// P(T⁺ ≤ C − 1) ≤ α/2 for the signed-rank statistic (exact without ties and n ≤ 50), else
    /// C = M/2 − z(1 − α/2)√(n(n + 1)(2n + 1)/24) rounded; α in one tail for a one-sided bound.
    /// </summary>
    public class HodgesLehmannLocationShiftEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public HodgesLehmannLocationShiftEstimator(IList<double> differences, ConfidenceLevel level, Bounds bounds)
        {
            var d = PairedValues.Check(differences, 1);
            int n = d.Length;
            var w = new List<double>(n * (n + 1) / 2);
            for (int i = 0; i < n; ++i)
                for (int j = i; j < n; ++j)
                    w.Add((d[i] + d[j]) / 2);
            w.Sort();
            int m = w.Count;
            Estimate = new Quantile(w, 0.5).Value;

            double ties;
            PairedValues.Ranks(d.Select(Math.Abs).ToArray(), out ties);
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            int c = 0;
            if (ties == 0 && n <= 50 && !d.Contains(0))
            {
                var t = new WilcoxonDistribution(n);
                while (c + 1 <= m && t.CDF(c) <= alpha)
                    ++c;
            }
            else
                c = (int)Math.Round(m / 2.0 - NormalDistribution.Standard.InverseCDF(1 - alpha) * Math.Sqrt(n * (n + 1) * (2 * n + 1) / 24.0));
            double lower = c < 1 ? double.NegativeInfinity : w[c - 1], upper = c < 1 ? double.PositiveInfinity : w[m - c];
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? double.NegativeInfinity : lower, bounds == Bounds.Lower ? double.PositiveInfinity : upper));
        }
    }
}
