using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Fisher's F test of H0: σ₀²/σ₁² = ρ₀ for two normal samples: F = (s₀²/s₁²)/ρ₀ on n₀ − 1 and
    /// n₁ − 1 DF (two-sided p: twice the smaller tail).
    /// </summary>
    public class FTest : IxmeRa.Core.Statistics.Inference.FTest
    {
        public FTest(IList<double> x0, IList<double> x1, H1 h1, double hypothesizedRatio)
        {
            GroupValues.CheckGroups(new[] { new double[x0.Count], new double[x1.Count] }, 2, 2);
            Compute(GroupValues.Variance(x0), GroupValues.Variance(x1), x0.Count - 1, x1.Count - 1, h1, hypothesizedRatio);
        }
    }
}
