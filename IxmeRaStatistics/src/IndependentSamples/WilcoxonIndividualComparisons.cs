using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Wilcoxon-Mann-Whitney individual comparisons of all pairs: each pair's rank-sum test and
    /// Hodges-Lehmann shift with its individual interval, no adjustment for multiplicity.
    /// </summary>
    public class WilcoxonIndividualComparisons : MultipleComparisons
    {
        public WilcoxonIndividualComparisons(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
            foreach (var pair in AllPairs)
                Contrasts.Add(new Contrast(Names[pair.Item1] + " − " + Names[pair.Item2],
                    new HodgesLehmannLocationShiftEstimator(groups[pair.Item1], groups[pair.Item2], level, Bounds.Both),
                    new WilcoxonMannWhitneyTest(groups[pair.Item1], groups[pair.Item2], H1.TwoTailedNotEqual, 0)));
        }
    }
}
