using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Student's t (Fisher's LSD) individual comparisons of all pairs: c = t(1 − α/2, N − k),
    /// p = 2·P(T > |t|), no adjustment for multiplicity.
    /// </summary>
    public class StudentTIndividualComparisons : MultipleComparisons
    {
        public StudentTIndividualComparisons(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
            var t = new TDistribution(DF);
            double c = t.InverseCDF(1 - level.Alpha / 2);
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => 2 * t.CCDF(x));
        }

        /// <summary>
        /// Student's t comparisons of estimated means with their own SEs of the differences.
        /// </summary>
        public StudentTIndividualComparisons(IList<string> names, double[] means, System.Func<int, int, double> se, double df, ConfidenceLevel level) : base(names, means, se, df, level)
        {
            var t = new TDistribution(DF);
            double c = t.InverseCDF(1 - level.Alpha / 2);
            foreach (var pair in AllPairs)
                AddParametric(pair.Item1, pair.Item2, c, x => 2 * t.CCDF(x));
        }
    }
}
