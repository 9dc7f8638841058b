using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The exact binomial test of H0: π = π0: B, the number of events in n trials, is
    /// Binomial(n, π0); the two-sided p-value is twice the smaller one-sided one (at most 1).
    /// </summary>
    public class BinomialTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
        public BinomialTest(double x, double n, H1 hypothesis, double hypothesizedValue)
        {
            B = x;
            var binomial = new BinomialDistribution(n, hypothesizedValue);
            double lower = binomial.CDF(x), upper = binomial.CCDF(x - 1);
            p = hypothesis == H1.OneTailedGreaterThan ? upper
                : hypothesis == H1.OneTailedLessThan ? lower
                : Math.Min(1.0, 2 * Math.Min(lower, upper));
        }

        public double B { get; private set; }
    }
}
