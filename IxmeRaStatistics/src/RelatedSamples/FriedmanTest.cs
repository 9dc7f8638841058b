using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The Friedman test of k related samples over n subjects: the values ranked within each
    /// subject (midranks), Rⱼ the rank sum of sample j, S = [12 / (nk(k + 1)) ΣRⱼ² − 3n(k + 1)] /
    /// [1 − Σ(t³ − t) / (n(k³ − k))] (ties corrected), against χ² on k − 1 DF.
    /// </summary>
    public class FriedmanTest : HypothesisTest
    {
        public class RankSum
        {
            internal RankSum(double n, double sum)
            {
                N = n;
                Sum = sum;
            }

            public double N { get; private set; }
            public double Sum { get; private set; }

            public double Mean
            {
                get { return Sum / N; }
            }
        }

        /// <param name="samples">k samples of the same n subjects, in the same order.</param>
        public FriedmanTest(IList<double[]> samples)
        {
            int k = samples.Count, n = k == 0 ? 0 : samples[0].Length;
            if (k < 2 || n < 1 || samples.Any(s => s.Length != n))
                throw new System.ArgumentException("The Friedman test needs at least 2 samples of the same subjects.");
            var sums = new double[k];
            double ties = 0;
            for (int i = 0; i < n; ++i)
            {
                double t;
                var r = PairedValues.Ranks(samples.Select(s => s[i]).ToArray(), out t);
                ties += t;
                for (int j = 0; j < k; ++j)
                    sums[j] += r[j];
            }
            Ranks = sums.Select(s => new RankSum(n, s)).ToList();
            double correction = 1 - ties / (n * ((double)k * k * k - k));
            S = (12.0 / (n * k * (k + 1)) * sums.Sum(r => r * r) - 3.0 * n * (k + 1)) / correction;
            X2Approximation = new X2Test(S, k - 1, H1.OneTailedGreaterThan);
            p = X2Approximation.p;
        }

        public IList<RankSum> Ranks { get; private set; }
        public double S { get; private set; }
        public X2Test X2Approximation { get; private set; }
    }
}
