using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The Hodges-Lehmann estimate of the centre of a symmetric distribution: the median of the
    /// n(n+1)/2 Walsh averages (x(i) + x(j)) / 2, i ≤ j, with Tukey's confidence interval, the
    /// inversion of the Wilcoxon signed-rank test: [W(k), W(M−k+1)] with k − 1 the largest c whose
    /// signed-rank lower tail P(T ≤ c) is at most α/2 (Hollander &amp; Wolfe, Nonparametric
    /// Statistical Methods, 3.2-3.3).
    /// </summary>
    public class HodgesLehmannEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public HodgesLehmannEstimator(IList<double> values, ConfidenceLevel level, Bounds bounds)
        {
            int n = values.Count;
            var walsh = new List<double>(n * (n + 1) / 2);
            for (int i = 0; i < n; i++)
                for (int j = i; j < n; j++)
                    walsh.Add((values[i] + values[j]) / 2);
            double[] sorted = walsh.OrderBy(x => x).ToArray();
            Estimate = n == 0 ? double.NaN : (double)new Quantile(sorted, 0.5);
            CI = new ConfidenceInterval(level, n == 0 ? new IxmeRa.Stdlib.Maths.Interval(double.NaN, double.NaN)
                : MedianEstimator.OrderStatisticInterval(sorted, new WilcoxonDistribution(n), level, bounds));
        }
    }
}
