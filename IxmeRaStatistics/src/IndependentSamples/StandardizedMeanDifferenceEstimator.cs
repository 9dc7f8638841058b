using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The standardized mean difference δ = (μ₀ − μ₁)/σ: Cohen's d = (x̄₀ − x̄₁)/s_p (pooled SD), or
    /// Hedges' g = J·d with J = 1 − 3/(4(n₀ + n₁) − 9); SE = √((n₀ + n₁)/(n₀n₁) + d²/(2(n₀ + n₁)))
    /// (times J for g) and the large-sample normal interval estimate ± z·SE (Hedges &amp; Olkin,
    /// Statistical Methods for Meta-Analysis, 1985, 5.B).
    /// </summary>
    public class StandardizedMeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public StandardizedMeanDifferenceEstimator(IList<double> x0, IList<double> x1, bool hedges, ConfidenceLevel level, Bounds bounds)
        {
            double n0 = x0.Count, n1 = x1.Count;
            double d = (GroupValues.Mean(x0) - GroupValues.Mean(x1)) / Math.Sqrt(GroupValues.PooledVariance(new[] { ToArray(x0), ToArray(x1) }));
            double j = hedges ? 1 - 3 / (4 * (n0 + n1) - 9) : 1;
            Estimate = j * d;
            SE = j * Math.Sqrt((n0 + n1) / (n0 * n1) + d * d / (2 * (n0 + n1)));
            var q = NormalDistribution.Standard.Quantiles(level.Alpha, bounds);
            CI = new ConfidenceInterval(level, new Interval(Estimate + q.a * SE, Estimate + q.b * SE));
        }

        public double SE { get; private set; }

        static double[] ToArray(IList<double> x)
        {
            var a = new double[x.Count];
            x.CopyTo(a, 0);
            return a;
        }
    }
}
