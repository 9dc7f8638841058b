using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// What the paired tests and estimators share: checks of the differences and midranks.
    /// </summary>
    internal static class PairedValues
    {
        internal static double[] Check(IList<double> d, int minimum)
        {
            if (d == null || d.Count < minimum)
                throw new ArgumentException(string.Format("The differences need at least {0} pairs.", minimum));
            return d.ToArray();
        }

        internal static double Mean(IList<double> d)
        {
            return d.Average();
        }

        internal static double SD(IList<double> d)
        {
            double mean = d.Average();
            return d.Count > 1 ? Math.Sqrt(d.Sum(v => (v - mean) * (v - mean)) / (d.Count - 1)) : double.NaN;
        }

        internal static double Median(double[] sorted)
        {
            int n = sorted.Length;
            return n % 2 == 1 ? sorted[n / 2] : (sorted[n / 2 - 1] + sorted[n / 2]) / 2;
        }

        /// <summary>
        /// The midranks (1-based) of x, and Σ(t³ − t) over the groups of t tied values.
        /// </summary>
        internal static double[] Ranks(IList<double> x, out double ties)
        {
            int n = x.Count;
            var order = Enumerable.Range(0, n).OrderBy(i => x[i]).ToArray();
            var ranks = new double[n];
            ties = 0;
            for (int i = 0; i < n;)
            {
                int j = i;
                while (j + 1 < n && x[order[j + 1]] == x[order[i]])
                    ++j;
                double t = j - i + 1;
                for (int k = i; k <= j; ++k)
                    ranks[order[k]] = (i + j) / 2.0 + 1;
                ties += t * t * t - t;
                i = j + 1;
            }
            return ranks;
        }
    }
}
