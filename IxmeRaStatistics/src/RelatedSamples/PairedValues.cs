using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics;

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
            return new SampleMoments(d).SD;
        }

        /// <summary>
        /// The midranks (1-based) of x, and Σ(t³ − t) over the groups of t tied values.
        /// </summary>
        internal static double[] Ranks(IList<double> x, out double ties)
        {
            return IndependentSamples.GroupValues.Ranks(new[] { x.ToArray() }, out ties)[0];
        }
    }
}
