using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The score (Pearson-Cochran) Z test of H0: π₀ = π₁ for a 2 × 2 table (rows the groups, the
    /// first column the event): Z = (p₀ − p₁)/√(p̄(1 − p̄)(1/n₀ + 1/n₁)), p̄ the pooled proportion.
    /// </summary>
    public class PearsonCochranZTest : IxmeRa.Core.Statistics.Inference.ZTest
    {
        public PearsonCochranZTest(double[,] counts, H1 h1)
        {
            if (counts.GetLength(0) != 2 || counts.GetLength(1) != 2)
                throw new ArgumentException("The score Z test needs a 2 × 2 table.");
            double n0 = counts[0, 0] + counts[0, 1], n1 = counts[1, 0] + counts[1, 1];
            double p0 = counts[0, 0] / n0, p1 = counts[1, 0] / n1, pooled = (counts[0, 0] + counts[1, 0]) / (n0 + n1);
            double se = Math.Sqrt(pooled * (1 - pooled) * (1 / n0 + 1 / n1));
            Compute(se > 0 ? (p0 - p1) / se : double.NaN, h1);
        }
    }
}
