/*
 * Runs a two-sided pooled StudentTTest and reuses its difference, SE and degrees of freedom, so
 * the interval is the difference plus t quantiles times SE.
 */
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The mean difference with the pooled-variance t interval (n₀ + n₁ − 2 DF).
    /// </summary>
    public class MeanDifferenceEstimatorEqualVariance : MeanDifferenceEstimator
    {
        public MeanDifferenceEstimatorEqualVariance(IList<double> x0, IList<double> x1, ConfidenceLevel level, Bounds bounds)
            : this(new StudentTTest(x0, x1, H1.TwoTailedNotEqual, 0), level, bounds)
        {
        }

        /// <summary>
        /// The test's H1 does not change Difference or SE. If the test's SE or DF came out NaN, it
        /// reaches here as 0.
        /// </summary>
        MeanDifferenceEstimatorEqualVariance(TTest t, ConfidenceLevel level, Bounds bounds)
            : base(t.Difference, t.SE, new TDistribution(t.TDistribution.DF).Quantiles(level.Alpha, bounds), level)
        {
        }
    }
}
