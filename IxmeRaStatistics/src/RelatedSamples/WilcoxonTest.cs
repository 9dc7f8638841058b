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
            var test = new OneSample.WilcoxonTest(PairedValues.Check(differences, 1), hypothesis, hypothesizedValue);
            if (test.PositiveRanks.N + test.NegativeRanks.N == 0)
                throw new ArgumentException("Every difference equals the hypothesized difference: there is nothing to rank.");
            PositiveRanks = new RankSum(test.PositiveRanks.N, test.PositiveRanks.Sum);
            NegativeRanks = new RankSum(test.NegativeRanks.N, test.NegativeRanks.Sum);
            Zeros = new RankSum(test.Zeros.N, null);
            T = test.T;
            NormalApproximation = test.NormalApproximation;
            p = test.p;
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
