using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// Repeated-measures (randomized block) analysis of variance of k related samples over n
    /// subjects: SS(Factor) = n Σ(ȳ.ⱼ − ȳ)² on k − 1 DF, SS(Subjects) = k Σ(ȳᵢ. − ȳ)² on n − 1,
    /// SS(Error) = SS(Total) − SS(Factor) − SS(Subjects) on (k − 1)(n − 1); F = MS(Factor) / MS(Error).
    /// </summary>
    public class ANOVA : HypothesisTest
    {
        public class Source
        {
            internal Source(double ss, double df)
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

        /// <param name="samples">k samples of the same n subjects, in the same order.</param>
        public ANOVA(IList<double[]> samples)
        {
            int k = samples.Count, n = k == 0 ? 0 : samples[0].Length;
            if (k < 2 || n < 2 || samples.Any(s => s.Length != n))
                throw new System.ArgumentException("Repeated-measures ANOVA needs at least 2 samples of the same 2 or more subjects.");
            double mean = samples.SelectMany(s => s).Average();
            double total = samples.SelectMany(s => s).Sum(v => (v - mean) * (v - mean));
            double factor = n * samples.Sum(s => (s.Average() - mean) * (s.Average() - mean));
            double subjects = k * Enumerable.Range(0, n).Sum(i => { double m = samples.Average(s => s[i]) - mean; return m * m; });
            Factor = new Source(factor, k - 1);
            BetweenSubjects = new Source(subjects, n - 1);
            Error = new Source(total - factor - subjects, (k - 1) * (n - 1));
            Total = new Source(total, n * k - 1);
            FTest = new IxmeRa.Core.Statistics.Inference.FTest(Error.MS > 0 ? Factor.MS / Error.MS : double.NaN, Factor.DF, Error.DF, H1.OneTailedGreaterThan);
            p = FTest.p;
            Factor.ModelTest = FTest;
        }

        public Source Factor { get; private set; }
        public Source BetweenSubjects { get; private set; }
        public Source Error { get; private set; }
        public Source Total { get; private set; }
        public IxmeRa.Core.Statistics.Inference.FTest FTest { get; private set; }
    }
}
