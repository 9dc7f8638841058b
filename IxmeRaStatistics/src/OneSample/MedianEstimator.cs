using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The population median estimated by the sample median, with the distribution-free
    /// (Thompson-Savur) confidence interval of order statistics, the inversion of the sign test:
    /// [x(k), x(n−k+1)] with k − 1 the largest count whose Binomial(n, ½) lower tail is at most
    /// α/2 (α for one bound); its coverage is at least the level. Limits that no k reaches are
    /// unbounded (−∞ / ∞), e.g. for n = 5 at 95%.
    /// </summary>
    public class MedianEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public MedianEstimator(IList<double> values, ConfidenceLevel level, Bounds bounds)
        {
            double[] sorted = values.OrderBy(x => x).ToArray();
            Estimate = sorted.Length == 0 ? double.NaN : (double)new Quantile(sorted, 0.5);
            CI = new ConfidenceInterval(level, OrderStatisticInterval(sorted, new BinomialDistribution(sorted.Length, 0.5), level, bounds));
        }

        /// <summary>
        /// [y(k), y(m−k+1)] for a statistic counting the sorted y below the parameter, distributed
        /// as dist (symmetric on 0..m): k − 1 the largest c with P(≤ c) ≤ α/2 (α one-sided).
        /// </summary>
        internal static Interval OrderStatisticInterval(double[] sorted, DiscreteProbabilityDistribution dist, ConfidenceLevel level, Bounds bounds)
        {
            int m = sorted.Length;
            if (m == 0)
                return new Interval(double.NaN, double.NaN);
            double alpha = bounds == Bounds.Both ? level.Alpha.Half : level.Alpha;
            int k = 0;
            while (k < m && dist.CDF(k) <= alpha)
                k++;
            // k: the number of order statistics cut off each side.
            double lower = k == 0 ? double.NegativeInfinity : sorted[k - 1];
            double upper = k == 0 ? double.PositiveInfinity : sorted[m - k];
            return new Interval(bounds == Bounds.Upper ? double.NegativeInfinity : lower, bounds == Bounds.Lower ? double.PositiveInfinity : upper);
        }
    }
}
