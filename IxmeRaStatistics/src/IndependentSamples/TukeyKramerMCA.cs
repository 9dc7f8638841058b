using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Tukey-Kramer comparisons of all pairs: c = q(1 − α; k, N − k)/√2 with q the studentized
    /// range, p = P(Q > √2·|t|).
    /// </summary>
    public class TukeyKramerMCA : MCA
    {
        public TukeyKramerMCA(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
            // The Tukey distribution is the studentized range divided by √2.
            var tukey = new TukeyDistribution(groups.Count, DF);
            double c = tukey.InverseCDF(level.Level);
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => tukey.CCDF(x));
        }

        /// <summary>
        /// Tukey-Kramer comparisons of estimated means with their own SEs of the differences.
        /// </summary>
        public TukeyKramerMCA(IList<string> names, double[] means, System.Func<int, int, double> se, double df, ConfidenceLevel level) : base(names, means, se, df, level)
        {
            var tukey = new TukeyDistribution(names.Count, DF);
            double c = tukey.InverseCDF(level.Level);
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => tukey.CCDF(x));
        }
    }
}
