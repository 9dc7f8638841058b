using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// Wilcoxon's signed-rank test of H0: the distribution is symmetric about m0. The differences
    /// from m0 that are not zero are ranked by size (ties take their mean rank) and T is the sum
    /// of the positive ones' ranks. Exact p-values from the signed-rank distribution when there
    /// are no ties and n ≤ 50; otherwise the normal approximation
    /// Z = (T − n(n+1)/4) / √(n(n+1)(2n+1)/24 − Σ(t³ − t)/48), with the tie correction and no
    /// continuity correction.
    /// </summary>
    public class WilcoxonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
        /// <summary>
        /// A row of the ranks table: the number of differences of a sign, their rank sum and mean.
        /// </summary>
        public class Ranks
        {
            public double N { get; internal set; }
            public double Sum { get; internal set; }
            public double Mean { get { return N == 0 ? double.NaN : Sum / N; } }
        }

        public const int ExactLimit = 50;

        public WilcoxonTest(IList<double> values, H1 hypothesis, double hypothesizedValue)
        {
            double[] d = values.Select(x => x - hypothesizedValue).Where(x => x != 0).OrderBy(x => Math.Abs(x)).ToArray();
            int n = d.Length;
            double ties;
            var ranks = IndependentSamples.GroupValues.Ranks(new[] { d.Select(Math.Abs).ToArray() }, out ties)[0];
            PositiveRanks = new Ranks { N = d.Count(x => x > 0), Sum = Enumerable.Range(0, n).Where(i => d[i] > 0).Sum(i => ranks[i]) };
            NegativeRanks = new Ranks { N = d.Count(x => x < 0), Sum = Enumerable.Range(0, n).Where(i => d[i] < 0).Sum(i => ranks[i]) };
            Zeros = new Ranks { N = values.Count - n };
            T = PositiveRanks.Sum;
            if (n == 0)
                return;
            if (ties == 0 && n <= ExactLimit)
            {
                var w = new WilcoxonDistribution(n);
                double lower = w.CDF(T), upper = w.CCDF(T - 1);
                p = hypothesis == H1.OneTailedGreaterThan ? upper
                    : hypothesis == H1.OneTailedLessThan ? lower
                    : Math.Min(1.0, 2 * Math.Min(lower, upper));
            }
            else
            {
                double sd = Math.Sqrt(n * (n + 1.0) * (2 * n + 1) / 24 - ties / 48);
                NormalApproximation = new IxmeRa.Core.Statistics.Inference.ZTest((T - n * (n + 1.0) / 4) / sd, hypothesis);
                p = NormalApproximation.p;
            }
        }

        /// <summary>
        /// The sum of the positive differences' ranks.
        /// </summary>
        public double T { get; private set; }
        public Ranks PositiveRanks { get; private set; }
        public Ranks NegativeRanks { get; private set; }
        public Ranks Zeros { get; private set; }

        /// <summary>
        /// The normal approximation when the exact distribution is not used; null otherwise.
        /// </summary>
        public IxmeRa.Core.Statistics.Inference.ZTest NormalApproximation { get; private set; }
    }
}
