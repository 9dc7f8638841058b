using System;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Fisher's exact test of a 2 × 2 table [[a, b], [c, d]] (rows the groups, the first column the
    /// event): given the margins a is hypergeometric; H1 π₀ &lt; π₁ takes P(X ≤ a), π₀ &gt; π₁
    /// P(X ≥ a), and the two-sided p is twice the smaller of these (at most 1).
    /// </summary>
    public class FisherTest : HypothesisTest
    {
        public FisherTest(double[,] counts, H1 h1)
        {
            if (counts.GetLength(0) != 2 || counts.GetLength(1) != 2)
                throw new ArgumentException("Fisher's exact test needs a 2 × 2 table.");
            double a = counts[0, 0], row = a + counts[0, 1], column = a + counts[1, 0], n = counts.Cast<double>().Sum();
            var h = new HypergeometricDistribution(row, column, n);
            int low = (int)Math.Max(0, row + column - n), high = (int)Math.Min(row, column);
            double lower = Enumerable.Range(low, high - low + 1).Where(k => k <= a).Sum(k => h.PDF(k));
            double upper = Enumerable.Range(low, high - low + 1).Where(k => k >= a).Sum(k => h.PDF(k));
            p = Math.Min(1, h1 == H1.OneTailedLessThan ? lower : h1 == H1.OneTailedGreaterThan ? upper : 2 * Math.Min(lower, upper));
        }
    }
}
