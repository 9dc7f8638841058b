using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Hsu's constrained multiple comparisons with the best (Hsu, Multiple Comparisons, 1996, 4.1):
    /// for each group μᵢ − max_{j≠i} μⱼ (or min, with the smallest best) with the interval
    /// [Dᵢ⁻, Dᵢ⁺], Dᵢ⁺ = (min_{j≠i}(x̄ᵢ − x̄ⱼ + dᵢSEᵢⱼ))⁺, G = {i: Dᵢ⁺ &gt; 0},
    /// Dᵢ⁻ = 0 when G = {i}, else −(min_{j∈G, j≠i}(x̄ᵢ − x̄ⱼ − dⱼSEᵢⱼ))⁻; dᵢ the one-sided Dunnett
    /// critical value with group i as the control. p tests "group i is not the best":
    /// P(max Tⱼ &gt; −min_{j≠i}(x̄ᵢ − x̄ⱼ)/SEᵢⱼ) under that distribution.
    /// </summary>
    public class HsuMCB : MCB
    {
        public HsuMCB(IList<double[]> groups, IList<string> names, bool largestIsBest, ConfidenceLevel level) : base(groups, names, level)
        {
            int k = groups.Count;
            Compute(largestIsBest, Enumerable.Range(0, k).Select(i =>
                Enumerable.Range(0, k).Where(j => j != i).Select(j => Math.Sqrt(N[j] / (N[j] + N[i]))).ToArray()).ToArray(), level);
        }

        /// <summary>
        /// Hsu's comparisons of estimated means (e.g. a linear model's LS means), each difference
        /// with its own SE; lambda[i] the correlations' λⱼ (j ≠ i, in order) with mean i as the control.
        /// </summary>
        public HsuMCB(IList<string> names, double[] means, Func<int, int, double> se, double df, bool largestIsBest, double[][] lambda, ConfidenceLevel level) : base(names, means, se, df, level)
        {
            Compute(largestIsBest, lambda, level);
        }

        private void Compute(bool largestIsBest, double[][] lambda, ConfidenceLevel level)
        {
            int k = Means.Length;
            double s = largestIsBest ? 1 : -1;
            var m = Means.Select(x => s * x).ToArray();
            var hsu = Enumerable.Range(0, k).Select(i => new HsuDistribution(k - 1, DF, lambda[i])).ToArray();
            var d = hsu.Select(h => h.InverseCDF(level.Level)).ToArray();
            var upper = Enumerable.Range(0, k).Select(i => Math.Max(0, Enumerable.Range(0, k).Where(j => j != i).Min(j => m[i] - m[j] + d[i] * SE(i, j)))).ToArray();
            var best = Enumerable.Range(0, k).Where(i => upper[i] > 0).ToList();
            for (int i = 0; i < k; ++i)
            {
                int other = Enumerable.Range(0, k).Where(j => j != i).OrderByDescending(j => m[j]).First();
                double lower = best.Count == 1 && best[0] == i ? 0
                    : Math.Min(0, best.Where(j => j != i).Select(j => m[i] - m[j] - d[j] * SE(i, j)).DefaultIfEmpty(0).Min());
                double t = Enumerable.Range(0, k).Where(j => j != i).Min(j => (m[i] - m[j]) / SE(i, j));
                var limits = s > 0 ? new Interval(lower, upper[i]) : new Interval(-upper[i], -lower);
                Contrasts.Add(new Contrast(Names[i] + (largestIsBest ? " − max(others)" : " − min(others)"),
                    new ContrastEstimator(s * (m[i] - m[other]), SE(i, other), new ConfidenceInterval(level, limits)),
                    new HypothesisTest(Math.Min(1, Math.Max(0, hsu[i].CCDF(-t))))));
            }
        }
    }
}
