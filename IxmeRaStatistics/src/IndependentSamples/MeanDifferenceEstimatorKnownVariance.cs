/*
 * Builds a normal interval for the mean difference from population SDs that the caller supplies,
 * instead of from sample variances.
 */
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The mean difference with the normal interval for known population SDs.
    /// </summary>
    public class MeanDifferenceEstimatorKnownVariance : MeanDifferenceEstimator
    {
        /// <summary>
        /// SE = √(sd0²/n0 + sd1²/n1). For example, sd0 = 2, n0 = 4, sd1 = 3 and n1 = 9 give √(1 +
        /// 1) ≈ 1.414.
        /// </summary>
        public MeanDifferenceEstimatorKnownVariance(IList<double> x0, IList<double> x1, double sd0, double sd1, ConfidenceLevel level, Bounds bounds)
            : base(GroupValues.Mean(x0) - GroupValues.Mean(x1), System.Math.Sqrt(sd0 * sd0 / x0.Count + sd1 * sd1 / x1.Count),
                   NormalDistribution.Standard.Quantiles(level.Alpha, bounds), level)
        {
        }
    }
}
