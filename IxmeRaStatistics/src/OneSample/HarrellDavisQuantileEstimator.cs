using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The Harrell-Davis (1982) estimate of the p-quantile, Σ Wᵢ x₍ᵢ₎ with Wᵢ = I(i/n; a, b) − I((i −
    /// 1)/n; a, b), I the regularized incomplete beta function, a = p(n + 1), b = (1 − p)(n + 1), and
    /// its bootstrap percentile confidence interval.
    /// </summary>
    public class HarrellDavisQuantileEstimator : Estimator
    {
        public HarrellDavisQuantileEstimator(IList<double> sorted, double p, ConfidenceLevel level, int replications, int seed, Bounds bounds = Bounds.Both)
        {
            P = p;
            Estimate = Quantile(sorted, p);
            CI = BootstrapQuantileEstimator.PercentileCI(sorted, x => Quantile(x, p), level, replications, seed, bounds);
        }

        public double P { get; private set; }

        /// <summary>
        /// The estimate from the values sorted ascending; NaN for fewer than two.
        /// </summary>
        public static double Quantile(IList<double> sorted, double p)
        {
            int n = sorted.Count;
            if (n < 2)
                return double.NaN;
            var beta = new BetaDistribution(p * (n + 1), (1 - p) * (n + 1));
            double sum = 0, previous = 0;
            for (int i = 1; i <= n; i++)
            {
                double cdf = i == n ? 1 : beta.CDF((double)i / n);
                sum += (cdf - previous) * sorted[i - 1];
                previous = cdf;
            }
            return sum;
        }
    }
}
