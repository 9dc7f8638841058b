using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// One-way analysis of variance of k independent groups: the between-groups (Factor), within
    /// (Error) and Total sums of squares, and the F test of H0: all means equal,
    /// F = MS(Factor) / MS(Error) on k − 1 and N − k DF.
    /// </summary>
    public class ANOVA : HypothesisTest
    {
        public class Source
        {
            public Source(double ss, double df)
            {
                SS = ss;
                DF = df;
            }

            public double SS { get; private set; }
            public double DF { get; private set; }

            /// <summary>
            /// The F test of this source against the error (the Factor row's); null for the others.
            /// </summary>
            public IxmeRa.Core.Statistics.Inference.FTest ModelTest { get; internal set; }

            public double MS
            {
                get { return DF > 0 ? SS / DF : double.NaN; }
            }
        }

        public ANOVA(IList<double[]> groups)
        {
            GroupValues.CheckGroups(groups, 2, 1);
            double n = groups.Sum(g => g.Length), mean = groups.SelectMany(g => g).Average();
            double within = groups.Sum(g => new SampleMoments(g).SS);
            double total = groups.SelectMany(g => g).Sum(v => (v - mean) * (v - mean));
            Factor = new Source(total - within, groups.Count - 1);
            Error = new Source(within, n - groups.Count);
            Total = new Source(total, n - 1);
            FTest = new IxmeRa.Core.Statistics.Inference.FTest(Error.MS > 0 ? Factor.MS / Error.MS : double.NaN, Factor.DF, Error.DF, H1.OneTailedGreaterThan);
            p = FTest.p;
            Factor.ModelTest = FTest;
        }

        public Source Factor { get; private set; }
        public Source Error { get; private set; }
        public Source Total { get; private set; }
        public IxmeRa.Core.Statistics.Inference.FTest FTest { get; private set; }
    }
}
