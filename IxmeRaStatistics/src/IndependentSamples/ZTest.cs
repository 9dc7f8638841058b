using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The two-sample Z test with known population SDs σ₀, σ₁: Z = (x̄₀ − x̄₁ − δ₀) / √(σ₀²/n₀ + σ₁²/n₁).
    /// </summary>
    public class ZTest : IxmeRa.Core.Statistics.Inference.ZTest
    {
        public ZTest(IList<double> x0, IList<double> x1, double sd0, double sd1, H1 h1, double hypothesizedDifference)
            : base(GroupValues.Mean(x0) - GroupValues.Mean(x1), System.Math.Sqrt(sd0 * sd0 / x0.Count + sd1 * sd1 / x1.Count), h1, hypothesizedDifference)
        {
        }
    }
}
