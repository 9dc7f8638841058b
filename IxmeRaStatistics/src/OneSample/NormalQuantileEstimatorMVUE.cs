using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The normal p-quantile μ + z(p)σ estimated by x̄ + z(p)·s/c4(n), the mean and the unbiased
    /// standard deviation (c4(n) = √(2/(n − 1))·Γ(n/2)/Γ((n − 1)/2)), with the exact confidence
    /// interval of the quantile: √n(x̄ − x_p)/s has the noncentral t distribution with n − 1 degrees of
    /// freedom and noncentrality −z(p)√n, so the limits are x̄ − t'(1 − α/2)·s/√n and x̄ − t'(α/2)·s/√n
    /// (Hahn and Meeker, Statistical Intervals, 1991, §4.4).
    /// </summary>
    public class NormalQuantileEstimatorMVUE : Estimator
    {
        public NormalQuantileEstimatorMVUE(IList<double> values, double p, ConfidenceLevel level, Bounds bounds = Bounds.Both)
        {
            P = p;
            int n = values.Count;
            double mean = n > 0 ? values.Average() : double.NaN;
            double sd = StandardDeviation(values, mean);
            Estimate = mean + NormalDistribution.Standard.InverseCDF(p) * sd / SampleSecondCentralMoment.c4(n);
            CI = QuantileCI(n, mean, sd, p, level, bounds);
        }

        public double P { get; private set; }

        internal static double StandardDeviation(IList<double> values, double mean)
        {
            int n = values.Count;
            return n > 1 ? Math.Sqrt(Enumerable.Sum(values, x => (x - mean) * (x - mean)) / (n - 1)) : double.NaN;
        }

        /// <summary>
        /// The exact confidence interval of the normal p-quantile from a sample's size, mean and SD.
        /// </summary>
        internal static ConfidenceInterval QuantileCI(int n, double mean, double sd, double p, ConfidenceLevel level, Bounds bounds)
        {
            if (n < 2 || !(sd > 0) || !level.IsSpecified)
                return new ConfidenceInterval(level, Interval.EmptySet);
            double tail = bounds == Bounds.Lower || bounds == Bounds.Upper ? 1 - level.Level : (1 - level.Level) / 2;
            var t = new NoncentralTDistribution(n - 1, -NormalDistribution.Standard.InverseCDF(p) * Math.Sqrt(n));
            double lower = bounds == Bounds.Upper ? double.NegativeInfinity : mean - t.InverseCDF(1 - tail) * sd / Math.Sqrt(n);
            double upper = bounds == Bounds.Lower ? double.PositiveInfinity : mean - t.InverseCDF(tail) * sd / Math.Sqrt(n);
            return new ConfidenceInterval(level, new Interval(lower, upper));
        }
    }
}
