using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Resampling;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The bootstrap estimate of the p-quantile: the mean of the rank quantile (RankQuantileEstimator)
    /// over resamples with replacement, and its percentile confidence interval (the α/2 and 1 − α/2
    /// quantiles of the resampled quantiles).
    /// </summary>
    public class BootstrapQuantileEstimator : Estimator
    {
        public BootstrapQuantileEstimator(IList<double> sorted, double p, RankQuantileEstimator.Positions position, ConfidenceLevel level, int replications, int seed, Bounds bounds = Bounds.Both)
        {
            P = p;
            double[] replicates = Replicates(sorted, x => RankQuantileEstimator.Quantile(x, p, position), replications, seed);
            Estimate = replicates.Length == 0 || replicates.Any(double.IsNaN) ? double.NaN : replicates.Average();
            CI = PercentileCI(replicates, level, bounds);
        }

        public double P { get; private set; }

        /// <summary>
        /// The statistic of each resample (sorted ascending) of the values, in ascending order; the same
        /// seed gives the same resamples.
        /// </summary>
        public static double[] Replicates(IList<double> values, Func<IList<double>, double> statistic, int replications, int seed)
        {
            if (values.Count == 0 || replications < 1)
                return new double[0];
            var bootstrap = new Bootstrap(values, replications, x => statistic(x.OrderBy(v => v).ToArray()), seed);
            return bootstrap.Resampled;
        }

        /// <summary>
        /// The percentile interval of a statistic over resamples of the values.
        /// </summary>
        public static ConfidenceInterval PercentileCI(IList<double> values, Func<IList<double>, double> statistic, ConfidenceLevel level, int replications, int seed, Bounds bounds)
        {
            return PercentileCI(Replicates(values, statistic, replications, seed), level, bounds);
        }

        static ConfidenceInterval PercentileCI(double[] replicates, ConfidenceLevel level, Bounds bounds)
        {
            if (replicates.Length == 0 || !level.IsSpecified || replicates.Any(double.IsNaN))
                return new ConfidenceInterval(level, Interval.EmptySet);
            double tail = bounds == Bounds.Lower || bounds == Bounds.Upper ? 1 - level.Level : (1 - level.Level) / 2;
            double lower = bounds == Bounds.Upper ? double.NegativeInfinity
                : new Quantile(replicates, tail, Quantile.ComputationMethod.LinearInterpolationExpectation, true, false);
            double upper = bounds == Bounds.Lower ? double.PositiveInfinity
                : new Quantile(replicates, 1 - tail, Quantile.ComputationMethod.LinearInterpolationExpectation, true, false);
            return new ConfidenceInterval(level, new Interval(lower, upper));
        }
    }
}
