using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The population variance estimated by s² (divisor n − 1), with the chi-squared confidence
    /// interval [(n−1)s² / χ²(1−α/2), (n−1)s² / χ²(α/2)] on n − 1 DF (normal data).
    /// </summary>
    public class VarianceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public VarianceEstimator(IList<double> values, ConfidenceLevel level, Bounds bounds)
        {
            int n = values.Count;
            double mean = n == 0 ? double.NaN : values.Average();
            Estimate = n < 2 ? double.NaN : values.Sum(x => (x - mean) * (x - mean)) / (n - 1);
            if (n < 2)
            {
                CI = new ConfidenceInterval(level, new Interval(double.NaN, double.NaN));
                return;
            }
            // The χ² quantiles [χ²(α/2), χ²(1−α/2)]; a lower limit of the variance comes from the
            // upper quantile alone, and the other way round.
            var q = new ChiSquaredDistribution(n - 1).Quantiles(level.Alpha, bounds == Bounds.Lower ? Bounds.Upper : bounds == Bounds.Upper ? Bounds.Lower : Bounds.Both);
            double ss = (n - 1) * Estimate;
            CI = new ConfidenceInterval(level, new Interval(ss / q.b, q.a == 0 ? double.PositiveInfinity : ss / q.a));
        }
    }
}
