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
            double p = Estimate, z2 = z * z;
            double centre = (p + z2 / (2 * n)) / (1 + z2 / n);
            double half = z * Math.Sqrt(p * (1 - p) / n + z2 / (4 * n * n)) / (1 + z2 / n);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? 0 : centre - half, bounds == Bounds.Lower ? 1 : centre + half));
        }
    }
}
