using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The chi-squared test of H0: σ = σ0 for normal data: X² = (n − 1)s² / σ0² on n − 1 DF; the
    /// two-sided p-value is twice the smaller tail.
    /// </summary>
    public class X2VarianceTest : IxmeRa.Core.Statistics.Inference.X2Test
    {
        public X2VarianceTest(IList<double> values, H1 hypothesis, double hypothesizedSD)
        {
            int n = values.Count;
            if (n < 2 || !(hypothesizedSD > 0))
                return;
            double mean = values.Average();
            Compute(values.Sum(x => (x - mean) * (x - mean)) / (hypothesizedSD * hypothesizedSD), n - 1, hypothesis);
        }

        /// <summary>
        /// The same test from a sum of squared deviations ss on df DF (a model's SSE on DFE):
        /// X² = ss / σ0².
        /// </summary>
        public X2VarianceTest(double ss, int df, H1 hypothesis, double hypothesizedVariance)
        {
            if (df < 1 || !(hypothesizedVariance > 0))
                return;
            Compute(ss / hypothesizedVariance, df, hypothesis);
        }
    }
}
