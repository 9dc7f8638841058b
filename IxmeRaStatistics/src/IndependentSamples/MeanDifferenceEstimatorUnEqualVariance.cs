/*
 * Runs a two-sided WelchTTest and takes its difference, unpooled SE and Welch-Satterthwaite DF,
 * then forms the interval from t quantiles on those DF, which can be fractional.
 */
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The mean difference with Welch's interval (Welch-Satterthwaite DF).
    /// </summary>
    public class MeanDifferenceEstimatorUnEqualVariance : MeanDifferenceEstimator
    {
        public MeanDifferenceEstimatorUnEqualVariance(IList<double> x0, IList<double> x1, ConfidenceLevel level, Bounds bounds)
            : this(new WelchTTest(x0, x1, H1.TwoTailedNotEqual, 0), level, bounds)
        {
        }

        /// <summary>
        /// A new TDistribution on the test's DF supplies the quantiles. The test's own H1 plays no
        /// part in the interval.
        /// </summary>
        MeanDifferenceEstimatorUnEqualVariance(TTest t, ConfidenceLevel level, Bounds bounds)
            : base(t.Difference, t.SE, new TDistribution(t.TDistribution.DF).Quantiles(level.Alpha, bounds), level)
        {
        }
    }
}
