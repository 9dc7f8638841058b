using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The population mean estimated by the sample mean, with Student's t confidence interval
    /// mean ± t(n−1) · SE, SE = s / √n (s with divisor n − 1). Fewer than 2 values give NaN limits.
    /// </summary>
    public class MeanEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public MeanEstimator(IList<double> values, ConfidenceLevel level, Bounds bounds)
        {
            int n = values.Count;
            Estimate = n == 0 ? double.NaN : values.Average();
            SE = n < 2 ? double.NaN : Math.Sqrt(values.Sum(x => (x - Estimate) * (x - Estimate)) / (n - 1) / n);
            var q = n < 2 ? new Interval(double.NaN, double.NaN) : new TDistribution(n - 1).Quantiles(level.Alpha, bounds);
            CI = new ConfidenceInterval(level, new Interval(Estimate + q.a * SE, Estimate + q.b * SE));
        }

        public double SE { get; private set; }
    }
}
