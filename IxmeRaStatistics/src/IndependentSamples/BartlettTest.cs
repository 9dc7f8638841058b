using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Bartlett's test of H0: equal variances of k normal groups:
    /// X² = [(N − k) ln s_p² − Σ(nᵢ − 1) ln sᵢ²] / C, C = 1 + [Σ1/(nᵢ − 1) − 1/(N − k)] / (3(k − 1)),
    /// on k − 1 DF.
    /// </summary>
    public class BartlettTest : X2Test
    {
        public BartlettTest(IList<double[]> groups)
        {
            GroupValues.CheckGroups(groups, 2, 2);
            double k = groups.Count, n = groups.Sum(g => g.Length);
            double sp = GroupValues.PooledVariance(groups);
            double num = (n - k) * Math.Log(sp) - groups.Sum(g => (g.Length - 1) * Math.Log(GroupValues.Variance(g)));
            double c = 1 + (groups.Sum(g => 1.0 / (g.Length - 1)) - 1 / (n - k)) / (3 * (k - 1));
            double x2 = num / c;
            Compute(double.IsNaN(x2) || double.IsInfinity(x2) ? double.NaN : Math.Max(0, x2), k - 1, H1.OneTailedGreaterThan);
        }
    }
}
