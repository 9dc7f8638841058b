using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The likelihood ratio goodness-of-fit test of H0: the categories have the hypothesized
    /// proportions: G² = 2 Σ O ln(O / E) with E = n π0 (empty categories add 0), on k − 1 DF.
    /// </summary>
    public class LikelihoodRatioTest : IxmeRa.Core.Statistics.Inference.X2Test
    {
        public LikelihoodRatioTest(IList<double> observed, IList<double> hypothesizedProportions)
        {
            double n = observed.Sum();
            Compute(2 * observed.Select((o, i) => o == 0 ? 0 : o * Math.Log(o / (n * hypothesizedProportions[i]))).Sum(),
                observed.Count - 1, H1.OneTailedGreaterThan);
        }
    }
}
