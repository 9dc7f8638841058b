using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The Kruskal-Wallis test of H0: k groups from one distribution:
    /// H = [12/(N(N + 1)) ΣRᵢ²/nᵢ − 3(N + 1)] / [1 − Σ(t³ − t)/(N³ − N)] (mid-ranks, corrected for
    /// ties), referred to the χ² distribution on k − 1 DF.
    /// </summary>
    public class KruskalWallisTest : HypothesisTest
    {
        public KruskalWallisTest(IList<double[]> groups)
        {
            GroupValues.CheckGroups(groups, 2, 1);
            double ties, n = groups.Sum(g => g.Length);
            var ranks = GroupValues.Ranks(groups, out ties);
            GroupRanks = ranks.Select(r => new WilcoxonMannWhitneyTest.GroupRank(r)).ToArray();
            double h = 12 / (n * (n + 1)) * GroupRanks.Sum(r => r.Sum * r.Sum / r.N) - 3 * (n + 1);
            double c = 1 - ties / (n * n * n - n);
            H = c > 0 ? System.Math.Max(0, h / c) : double.NaN;
            X2Approximation = new X2Test(H, groups.Count - 1, H1.OneTailedGreaterThan);
            p = X2Approximation.p;
        }

        public double H { get; private set; }

        public WilcoxonMannWhitneyTest.GroupRank[] GroupRanks { get; private set; }

        public X2Test X2Approximation { get; private set; }
    }
}
