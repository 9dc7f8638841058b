using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Scheffé's comparisons (simultaneous over all contrasts), shown for the pairs:
    /// c = √((k − 1)·F(1 − α; k − 1, N − k)), p = P(F > t²/(k − 1)).
    /// </summary>
    public class ScheffeACC : MultipleComparisons
    {
        public ScheffeACC(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
            double k1 = groups.Count - 1;
            var f = new FDistribution(k1, DF);
            double c = Math.Sqrt(k1 * f.InverseCDF(level.Level));
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => f.CCDF(x * x / k1));
        }

        /// <summary>
        /// Scheffé's comparisons of estimated means with their own SEs of the differences.
        /// </summary>
        public ScheffeACC(IList<string> names, double[] means, Func<int, int, double> se, double df, ConfidenceLevel level) : base(names, means, se, df, level)
        {
            double k1 = names.Count - 1;
            var f = new FDistribution(k1, DF);
            double c = Math.Sqrt(k1 * f.InverseCDF(level.Level));
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => f.CCDF(x * x / k1));
        }
    }
}
