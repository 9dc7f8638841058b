using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The McNemar-Mosteller exact test of paired proportions: conditional on the b + c discordant
    /// pairs, b ~ Binomial(b + c, ½) under H0. One-sided p the tail beyond b; two-sided twice the
    /// smaller tail (at most 1).
    /// </summary>
    public class MostellerExactTest : HypothesisTest
    {
        public MostellerExactTest(double b, double c, H1 hypothesis)
        {
            if (b + c == 0)
                return;
            var binomial = new BinomialDistribution(b + c, 0.5);
            double lower = binomial.CDF(b), upper = binomial.CCDF(b - 1);
            p = hypothesis == H1.OneTailedLessThan ? lower
                : hypothesis == H1.OneTailedGreaterThan ? upper
                : Math.Min(1, 2 * Math.Min(lower, upper));
        }
    }
}
