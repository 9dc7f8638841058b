using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The population SD estimated by s, with the square roots of the variance's chi-squared
    /// confidence limits.
    /// </summary>
    public class SDEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public SDEstimator(IList<double> values, ConfidenceLevel level, Bounds bounds)
        {
            var variance = new VarianceEstimator(values, level, bounds);
            Estimate = Math.Sqrt(variance.Estimate);
            CI = new ConfidenceInterval(level, new Interval(Math.Sqrt(variance.CI.Limits.a), Math.Sqrt(variance.CI.Limits.b)));
        }
    }
}
