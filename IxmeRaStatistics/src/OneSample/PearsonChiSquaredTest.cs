using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// Pearson's chi-squared goodness-of-fit test of H0: the categories have the hypothesized
    /// proportions: X² = Σ (O − E)² / E with E = n π0, on k − 1 DF.
    /// </summary>
    public class PearsonChiSquaredTest : IxmeRa.Core.Statistics.Inference.X2Test
    {
        public PearsonChiSquaredTest(IList<double> observed, IList<double> hypothesizedProportions)
        {
            double n = observed.Sum();
            Compute(observed.Select((o, i) => (o - n * hypothesizedProportions[i]) * (o - n * hypothesizedProportions[i]) / (n * hypothesizedProportions[i])).Sum(),
                observed.Count - 1, H1.OneTailedGreaterThan);
        }
    }
}
