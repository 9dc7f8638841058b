using System;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate.Correlation
{
    /// <summary>
    /// A correlation coefficient of n pairs (x, y) with its confidence interval (bounds both, lower
    /// or upper); the Pearson, Spearman and Kendall coefficients derive from it.
    /// </summary>
    public class CorrelationCoefficient : Estimator
    {
        protected CorrelationCoefficient()
        {
        }

        public int N { get; protected set; }

        public ConfidenceLevel ConfidenceLevel { get; protected set; }

        /// <summary>
        /// The interval r ± q·se of a transformed scale mapped back by back (q the normal quantile
        /// of the level, one-sided for Lower/Upper bounds), clipped to [-1, 1].
        /// </summary>
        protected void SetCI(double centre, double se, ConfidenceLevel level, Bounds bounds, Func<double, double> back)
        {
            ConfidenceLevel = level;
            double alpha = 1.0 - level.Level;
            double q = NormalDistribution.Standard.InverseCDF(1.0 - (bounds == Bounds.Both ? alpha / 2.0 : alpha));
            double lower = bounds == Bounds.Upper ? -1.0 : Math.Max(-1.0, back(centre - q * se));
            double upper = bounds == Bounds.Lower ? 1.0 : Math.Min(1.0, back(centre + q * se));
            CI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(lower, upper));
        }

        /// <summary>
        /// Pearson's product-moment r = Sxy / sqrt(Sxx Syy).
        /// </summary>
        public static double PearsonR(double[] x, double[] y)
        {
            if (x.Length != y.Length)
                throw new ArgumentException("x and y must hold the same number of values.");
            double mx = x.Average(), my = y.Average(), sxy = 0, sxx = 0, syy = 0;
            for (int i = 0; i < x.Length; i++)
            {
                sxy += (x[i] - mx) * (y[i] - my);
                sxx += (x[i] - mx) * (x[i] - mx);
                syy += (y[i] - my) * (y[i] - my);
            }
            return sxy / Math.Sqrt(sxx * syy);
        }

        /// <summary>
        /// The ranks of x, ties given their mid-rank.
        /// </summary>
        public static double[] MidRanks(double[] x)
        {
            double ties;
            return IndependentSamples.GroupValues.Ranks(new[] { x }, out ties)[0];
        }

        protected static void CheckN(double[] x, int minimum)
        {
            if (x.Length < minimum)
                throw new ArgumentException(string.Format("A correlation needs at least {0} pairs of values (there are {1}).", minimum, x.Length));
        }
    }
}
