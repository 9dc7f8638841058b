using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// What the tests of independent samples share: the groups' values (missing values left out by
    /// the caller), their moments and the mid-ranks of the values pooled.
    /// </summary>
    internal static class GroupValues
    {
        internal static double Mean(IList<double> x)
        {
            return x.Count == 0 ? double.NaN : x.Average();
        }

        /// <summary>
        /// The sample variance (divisor n − 1).
        /// </summary>
        internal static double Variance(IList<double> x)
        {
            return new SampleMoments(x).Variance;
        }

        internal static double Median(IList<double> x)
        {
            return new Quantile(x.OrderBy(v => v).ToArray(), 0.5).Value;
        }

        /// <summary>
        /// The pooled variance Σ(nᵢ − 1)sᵢ² / (N − k).
        /// </summary>
        internal static double PooledVariance(IList<double[]> groups)
        {
            double ss = 0, df = 0;
            foreach (var g in groups)
                if (g.Length > 1)
                {
                    ss += Variance(g) * (g.Length - 1);
                    df += g.Length - 1;
                }
            return df > 0 ? ss / df : double.NaN;
        }

        /// <summary>
        /// The mid-ranks (ties share the mean of their ranks) of the values of every group pooled,
        /// by group; ties gets Σ(t³ − t) over the sets of tied values.
        /// </summary>
        internal static double[][] Ranks(IList<double[]> groups, out double ties)
        {
            var all = groups.SelectMany((g, i) => g.Select((v, j) => new { v, i, j })).OrderBy(a => a.v).ToArray();
            var ranks = groups.Select(g => new double[g.Length]).ToArray();
            ties = 0;
            for (int start = 0; start < all.Length;)
            {
                int end = start;
                while (end + 1 < all.Length && all[end + 1].v == all[start].v)
                    ++end;
                double t = end - start + 1, rank = (start + end) / 2.0 + 1;
                ties += t * t * t - t;
                for (int a = start; a <= end; ++a)
                    ranks[all[a].i][all[a].j] = rank;
                start = end + 1;
            }
            return ranks;
        }

        internal static void CheckGroups(IList<double[]> groups, int minimum, int minimumSize)
        {
            if (groups.Count < minimum)
                throw new ArgumentException(string.Format("The test needs at least {0} groups.", minimum));
            if (groups.Any(g => g.Length < minimumSize))
                throw new ArgumentException(string.Format("Each group needs at least {0} observations.", minimumSize));
        }
    }
}
