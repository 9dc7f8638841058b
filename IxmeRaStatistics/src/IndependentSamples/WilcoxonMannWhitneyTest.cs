using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The Wilcoxon-Mann-Whitney rank-sum test of H0: a shift δ₀ = 0 between two independent
    /// samples (x₁ shifted by δ₀ first): W, the sum of the mid-ranks of the first sample in the
    /// pooled sample. Without ties and with both samples of at most 50 the p-value is exact (the
    /// distribution of W); otherwise it is the normal approximation
    /// Z = (W − n₀(N + 1)/2 ∓ ½) / √(n₀n₁/12 · [(N + 1) − Σ(t³ − t)/(N(N − 1))]), with a continuity
    /// correction of ½ towards the mean.
    /// </summary>
    public class WilcoxonMannWhitneyTest : HypothesisTest
    {
        public class GroupRank
        {
            public GroupRank(double[] ranks)
            {
                N = ranks.Length;
                Sum = ranks.Sum();
            }

            public double N { get; private set; }
            public double Sum { get; private set; }

            public double Mean
            {
                get { return N > 0 ? Sum / N : double.NaN; }
            }
        }

        public WilcoxonMannWhitneyTest(IList<double> x0, IList<double> x1, H1 h1, double hypothesizedShift)
        {
            var groups = new[] { x0.ToArray(), x1.Select(v => v + hypothesizedShift).ToArray() };
            GroupValues.CheckGroups(groups, 2, 1);
            double ties;
            var ranks = GroupValues.Ranks(groups, out ties);
            GroupRanks = ranks.Select(r => new GroupRank(r)).ToArray();
            W = GroupRanks[0].Sum;
            double n0 = x0.Count, n1 = x1.Count, n = n0 + n1;
            if (ties == 0 && n0 <= 50 && n1 <= 50)
            {
                var exact = new WilcoxonMannWhitneyDistribution(n0, n1);
                double lower = exact.CDF(W), upper = exact.CCDF(W - 1);
                p = h1 == H1.OneTailedLessThan ? lower : h1 == H1.OneTailedGreaterThan ? upper : Math.Min(1, 2 * Math.Min(lower, upper));
            }
            else
            {
                double mean = n0 * (n + 1) / 2, sd = Math.Sqrt(n0 * n1 / 12 * ((n + 1) - ties / (n * (n - 1))));
                double d = W - mean;
                double z = h1 == H1.OneTailedLessThan ? d + 0.5 : h1 == H1.OneTailedGreaterThan ? d - 0.5 : Math.Sign(d) * Math.Max(0, Math.Abs(d) - 0.5);
                NormalApproximation = new IxmeRa.Core.Statistics.Inference.ZTest(sd > 0 ? z / sd : double.NaN, h1);
                p = NormalApproximation.p;
            }
        }

        public double W { get; private set; }

        public GroupRank[] GroupRanks { get; private set; }

        /// <summary>
        /// The normal approximation; null when the p-value is exact.
        /// </summary>
        public IxmeRa.Core.Statistics.Inference.ZTest NormalApproximation { get; private set; }
    }
}
