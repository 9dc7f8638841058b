using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The standardized mean difference of paired data, Cohen's d_z = d̄ / s_d, or Hedges' g =
    /// J·d_z with J = 1 − 3 / (4(n − 1) − 1); SE √(1/n + δ²/(2n)) and the normal interval
    /// (the large-sample variance of a one-sample standardized mean, Hedges &amp; Olkin 1985).
    /// </summary>
    public class StandardizedMeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public StandardizedMeanDifferenceEstimator(IList<double> differences, bool hedges, ConfidenceLevel level, Bounds bounds)
        {
            var d = PairedValues.Check(differences, 2);
            int n = d.Length;
            double delta = PairedValues.Mean(d) / PairedValues.SD(d);
            if (hedges)
                delta *= 1 - 3.0 / (4 * (n - 1) - 1);
            Estimate = delta;
            SE = Math.Sqrt(1.0 / n + delta * delta / (2.0 * n));
            var q = NormalDistribution.Standard.Quantiles(level.Alpha, bounds);
            CI = new ConfidenceInterval(level, new Interval(delta + q.a * SE, delta + q.b * SE));
        }

        public double SE { get; private set; }
    }
}
