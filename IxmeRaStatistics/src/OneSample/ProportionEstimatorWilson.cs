using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The proportion with Wilson's score interval (Wilson 1927), the inversion of the score Z
    /// test: (p + z²/2n ± z √(p(1−p)/n + z²/4n²)) / (1 + z²/n).
    /// </summary>
    public class ProportionEstimatorWilson : ProportionEstimator
    {
        public ProportionEstimatorWilson(double x, double n, ConfidenceLevel level, Bounds bounds) : base(x, n)
        {
            double z = NormalDistribution.Standard.InverseCCDF(bounds == Bounds.Both ? level.Alpha.Half : level.Alpha);
            var score = Score(Estimate, n, z);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? 0 : score.Min, bounds == Bounds.Lower ? 1 : score.Max));
        }

        /// <summary>
        /// The two-sided score interval of the proportion p of n at the normal quantile z.
        /// </summary>
        internal static Interval Score(double p, double n, double z)
        {
            double z2 = z * z;
            double centre = (p + z2 / (2 * n)) / (1 + z2 / n);
            double half = z * Math.Sqrt(p * (1 - p) / n + z2 / (4 * n * n)) / (1 + z2 / n);
            return new Interval(centre - half, centre + half);
        }
    }
}
