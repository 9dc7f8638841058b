using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The population mean when its SD σ is known: the sample mean with the normal (Z) confidence
    /// interval mean ± z · σ / √n.
    /// </summary>
    public class MeanEstimatorKnownVariance : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public MeanEstimatorKnownVariance(IList<double> values, double sigma, ConfidenceLevel level, Bounds bounds)
        {
            int n = values.Count;
            Estimate = n == 0 ? double.NaN : values.Average();
            SE = sigma / Math.Sqrt(n);
            var q = NormalDistribution.Standard.Quantiles(level.Alpha, bounds);
            CI = new ConfidenceInterval(level, new Interval(Estimate + q.a * SE, Estimate + q.b * SE));
        }

        public double SE { get; private set; }
    }
}
