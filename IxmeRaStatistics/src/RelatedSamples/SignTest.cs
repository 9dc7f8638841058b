using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The sign test of the median difference θ₀ of paired data: B, the number of differences above
    /// θ₀ among the n that differ from it (ties dropped), against Binomial(n, ½); exact p, twice the
    /// smaller tail for a two-sided test.
    /// </summary>
    public class SignTest : BinomialTest
    {
        public class SignCount
        {
            internal SignCount(double n)
            {
                _n = n;
            }

            public double _n;
        }

        public SignTest(IList<double> differences, H1 hypothesis, double hypothesizedValue)
        {
            var d = PairedValues.Check(differences, 1);
            int positive = d.Count(v => v > hypothesizedValue), negative = d.Count(v => v < hypothesizedValue);
            PositiveSigns = new SignCount(positive);
            NegativeSigns = new SignCount(negative);
            Zeros = new SignCount(d.Length - positive - negative);
            Compute(positive, positive + negative, hypothesis, 0.5,
                hypothesis == H1.TwoTailedNotEqual ? EvidenceFunction.TwiceSmallestTail : EvidenceFunction.Exact);
        }

        public SignCount PositiveSigns { get; private set; }
        public SignCount NegativeSigns { get; private set; }
        public SignCount Zeros { get; private set; }
    }
}
