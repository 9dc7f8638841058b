using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The sign test of H0: median = m0: B, the number of values above m0, is Binomial(n, ½) over
    /// the n values that differ from m0 (values equal to m0 are dropped); exact p-values, the
    /// two-sided one twice the smaller tail (at most 1).
    /// </summary>
    public class SignTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
    {
        /// <summary>
        /// A row of the signs table.
        /// </summary>
        public class Signs
        {
            public double _n;
        }

        public SignTest(IList<double> values, H1 hypothesis, double hypothesizedValue)
        {
            PositiveSigns = new Signs { _n = values.Count(x => x > hypothesizedValue) };
            NegativeSigns = new Signs { _n = values.Count(x => x < hypothesizedValue) };
            Zeros = new Signs { _n = values.Count(x => x == hypothesizedValue) };
            B = PositiveSigns._n;
            double n = PositiveSigns._n + NegativeSigns._n;
            if (n == 0)
                return;
            var binomial = new BinomialDistribution(n, 0.5);
            double lower = binomial.CDF(B), upper = binomial.CCDF(B - 1);
            p = hypothesis == H1.OneTailedGreaterThan ? upper
                : hypothesis == H1.OneTailedLessThan ? lower
                : Math.Min(1.0, 2 * Math.Min(lower, upper));
        }

        public double B { get; private set; }
        public Signs PositiveSigns { get; private set; }
        public Signs NegativeSigns { get; private set; }
        public Signs Zeros { get; private set; }
    }
}
