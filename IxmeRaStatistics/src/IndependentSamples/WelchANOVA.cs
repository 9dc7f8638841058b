using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Welch's (1951) one-way ANOVA for unequal variances: weights wᵢ = nᵢ/sᵢ², weighted mean
    /// x̃ = Σwᵢx̄ᵢ/Σwᵢ, Λ = Σ(1 − wᵢ/Σw)²/(nᵢ − 1),
    /// F = [Σwᵢ(x̄ᵢ − x̃)²/(k − 1)] / [1 + 2(k − 2)Λ/(k² − 1)] on k − 1 and (k² − 1)/(3Λ) DF.
    /// </summary>
    public class WelchANOVA : HypothesisTest
    {
        public WelchANOVA(IList<double[]> groups)
        {
            GroupValues.CheckGroups(groups, 2, 2);
            double k = groups.Count;
            var w = groups.Select(g => g.Length / GroupValues.Variance(g)).ToArray();
            var m = groups.Select(g => g.Average()).ToArray();
            double sw = w.Sum(), mw = w.Zip(m, (a, b) => a * b).Sum() / sw;
            double a1 = Enumerable.Range(0, groups.Count).Sum(i => w[i] * (m[i] - mw) * (m[i] - mw)) / (k - 1);
            double lambda = Enumerable.Range(0, groups.Count).Sum(i => (1 - w[i] / sw) * (1 - w[i] / sw) / (groups[i].Length - 1));
            double f = a1 / (1 + 2 * (k - 2) * lambda / (k * k - 1));
            bool valid = !double.IsNaN(f) && !double.IsInfinity(f);
            FTest = new IxmeRa.Core.Statistics.Inference.FTest(valid ? f : double.NaN, k - 1, valid ? (k * k - 1) / (3 * lambda) : 0, H1.OneTailedGreaterThan);
            p = FTest.p;
        }

        public IxmeRa.Core.Statistics.Inference.FTest FTest { get; private set; }
    }
}
