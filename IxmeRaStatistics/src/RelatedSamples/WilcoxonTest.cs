using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The Wilcoxon signed-rank test of the shift Δ₀ of paired data: the differences dᵢ − Δ₀, zeros
    /// dropped (Wilcoxon's method), ranked by |dᵢ − Δ₀| (midranks for ties); T = T⁺, the sum of the
    /// ranks of the positive differences. Exact p from the signed-rank distribution without ties and
    /// n ≤ 50, else the normal approximation Z = (T⁺ − n(n + 1)/4) / √(n(n + 1)(2n + 1)/24 − Σ(t³ − t)/48)
    /// (no continuity correction).
    /// </summary>
    public class WilcoxonTest : HypothesisTest
    {
        /// <summary>
        /// The count, rank sum and mean rank of the positive, negative or zero differences.
        /// </summary>
        public class RankSum
        {
            internal RankSum(double n, double? sum)
            {
                N = n;
                Sum = sum;
            }

            public double N { get; private set; }
            public double? Sum { get; private set; }

            public double? Mean
            {
                get { return Sum.HasValue && N > 0 ? Sum / N : null; }
            }
        }

        public WilcoxonTest(IList<double> differences, H1 hypothesis, double hypothesizedValue)
        {
            var all = PairedValues.Check(differences, 1).Select(v => v - hypothesizedValue).ToArray();
            var d = all.Where(v => v != 0).ToArray();
            int n = d.Length;
            if (n == 0)
                throw new ArgumentException("Every difference equals the hypothesized difference: there is nothing to rank.");
            double ties;
            var ranks = PairedValues.Ranks(d.Select(Math.Abs).ToArray(), out ties);
            double plus = 0;
            for (int i = 0; i < n; ++i)
                if (d[i] > 0)
                    plus += ranks[i];
            PositiveRanks = new RankSum(d.Count(v => v > 0), plus);
            NegativeRanks = new RankSum(d.Count(v => v < 0), n * (n + 1) / 2.0 - plus);
            Zeros = new RankSum(all.Length - n, null);
            T = plus;

            if (ties == 0 && n <= 50)
            {
                var w = new WilcoxonDistribution(n);
                double lower = w.CDF(T), upper = w.CCDF(T - 1);
                p = hypothesis == H1.OneTailedLessThan ? lower
                    : hypothesis == H1.OneTailedGreaterThan ? upper
                    : Math.Min(1, 2 * Math.Min(lower, upper));
            }
            else
            {
                double sd = Math.Sqrt(n * (n + 1) * (2 * n + 1) / 24.0 - ties / 48);
                NormalApproximation = new IxmeRa.Core.Statistics.Inference.ZTest((T - n * (n + 1) / 4.0) / sd, hypothesis);
                p = NormalApproximation.p;
            }
        }

        public RankSum PositiveRanks { get; private set; }
        public RankSum NegativeRanks { get; private set; }
        public RankSum Zeros { get; private set; }
        public double T { get; private set; }

        /// <summary>
        /// The normal approximation the p-value comes from; null when it is exact.
        /// </summary>
        public IxmeRa.Core.Statistics.Inference.ZTest NormalApproximation { get; private set; }
    }
}
