using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Normality
{
    /// <summary>
    /// Base of the tests of H0: the sample comes from a normal distribution (mean and SD
    /// estimated from it). Missing values (NaN) are left out; N is the number of values used.
    /// A sample the test cannot take (too small or large, no spread) gives a NaN statistic and p.
    /// The significance level is the task's, so that a report row of one test (e.g. one per
    /// group) reads its own IsSignificant.
    /// </summary>
    public abstract class NormalityTest : HypothesisTest
    {
        protected readonly double[] Sorted;

        protected NormalityTest(IEnumerable<double> values)
        {
            Sorted = values.Where(x => !double.IsNaN(x)).OrderBy(x => x).ToArray();
            SignificanceLevel = Probability.NaN;
        }

        public int N
        {
            get { return Sorted.Length; }
        }

        public Probability SignificanceLevel { get; set; }

        public bool IsSignificant
        {
            get { return p.IsSignificant(SignificanceLevel); }
        }

        /// <summary>
        /// The values standardised by the sample mean and SD (divisor n − 1), in ascending order;
        /// null when they have no spread.
        /// </summary>
        protected double[] Standardised()
        {
            int n = Sorted.Length;
            double mean = Sorted.Average();
            double sd = Math.Sqrt(Sorted.Sum(x => (x - mean) * (x - mean)) / (n - 1));
            return sd > 0 ? Sorted.Select(x => (x - mean) / sd).ToArray() : null;
        }
    }
}
