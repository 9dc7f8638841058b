using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// Passing-Bablok regression (Passing & Bablok 1983): the slope is the median of the pairwise
    /// slopes Sij (0/0 and −1 left out) shifted by K, the number of slopes below −1; the intercept is
    /// the median of y − b x. The slope's interval is the ranks M1 = round((N − C)/2), M2 = N − M1 + 1
    /// (shifted by K) with C = z √(n(n − 1)(2n + 5)/18); the intercept's from the slope's limits.
    /// With bootstrap replications, the intervals are instead the percentile intervals of the
    /// estimates over resamples of the pairs.
    /// </summary>
    public class PassingBablokFit
    {
        public PassingBablokFit(IList<double> x, IList<double> y, ConfidenceLevel level)
            : this(x, y, level, 0, 0)
        {
        }

        public PassingBablokFit(IList<double> x, IList<double> y, ConfidenceLevel level, int bootstrapReplications, int seed)
        {
            int n = x.Count;
            if (y.Count != n || n < 3)
                throw new ArgumentException("Passing-Bablok regression needs at least 3 pairs.");
            List<double> s;
            int K;
            double slope = Estimate(x, y, out s, out K);
            if (double.IsNaN(slope))
                throw new ArgumentException("Passing-Bablok regression needs pairs with different values.");
            double intercept = Median(x, y, slope);
            ConfidenceInterval slopeCI, interceptCI;
            if (bootstrapReplications > 0)
            {
                var boot = new IxmeRa.Core.Resampling.Bootstrap<double[]>(n, bootstrapReplications, indices =>
                {
                    double[] bx = indices.Select(i => x[i]).ToArray(), by = indices.Select(i => y[i]).ToArray();
                    List<double> bs;
                    int bk;
                    double b = Estimate(bx, by, out bs, out bk);
                    return new[] { double.IsNaN(b) ? double.NaN : Median(bx, by, b), b };
                }, seed);
                interceptCI = boot.QuantileCI(v => v[0], level);
                slopeCI = boot.QuantileCI(v => v[1], level);
                // The covariance of (intercept, slope) over the resamples.
                double[][] r = boot.Resampled.Where(v => !double.IsNaN(v[0]) && !double.IsNaN(v[1])).ToArray();
                Covariance = DemingFit.Covariance2(r.Select(v => v[0]), r.Select(v => v[1]), 1);
            }
            else
            {
                int N = s.Count;
                double c = NormalDistribution.Standard.InverseCDF(1 - level.Alpha / 2) * Math.Sqrt(n * (n - 1.0) * (2 * n + 5) / 18);
                int m1 = (int)Math.Round((N - c) / 2), m2 = N - m1 + 1;
                double bl = s[Math.Max(0, Math.Min(N - 1, m1 + K - 1))], bu = s[Math.Max(0, Math.Min(N - 1, m2 + K - 1))];
                slopeCI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(bl, bu));
                interceptCI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(Median(x, y, bu), Median(x, y, bl)));
            }
            Slope = new DemingFit.Parameter(new Estimator(slope, slopeCI), null);
            Intercept = new DemingFit.Parameter(new Estimator(intercept, interceptCI), null);
        }

        /// <summary>
        /// The shifted median slope (NaN when no pair has different values), the sorted slopes and K.
        /// </summary>
        private static double Estimate(IList<double> x, IList<double> y, out List<double> s, out int K)
        {
            int n = x.Count;
            s = new List<double>();
            for (int i = 0; i < n; ++i)
                for (int j = i + 1; j < n; ++j)
                {
                    double dx = x[j] - x[i], dy = y[j] - y[i];
                    if (dx == 0 && dy == 0)
                        continue;
                    double sij = dx == 0 ? (dy > 0 ? double.PositiveInfinity : double.NegativeInfinity) : dy / dx;
                    if (sij != -1)
                        s.Add(sij);
                }
            s.Sort();
            int N = s.Count;
            K = s.Count(v => v < -1);
            if (N == 0)
                return double.NaN;
            return N % 2 == 1 ? s[(N + 1) / 2 + K - 1] : (s[N / 2 + K - 1] + s[N / 2 + K]) / 2;
        }

        private static double Median(IList<double> x, IList<double> y, double b)
        {
            double[] r = x.Select((v, i) => y[i] - b * v).OrderBy(v => v).ToArray();
            return r.Length % 2 == 1 ? r[r.Length / 2] : (r[r.Length / 2 - 1] + r[r.Length / 2]) / 2;
        }

        public DemingFit.Parameter Intercept { get; private set; }
        public DemingFit.Parameter Slope { get; private set; }

        /// <summary>
        /// The bootstrap covariance matrix of (intercept, slope); null with the rank intervals.
        /// </summary>
        public double[,] Covariance { get; private set; }

        /// <summary>
        /// Passing & Bablok's (1983) CUSUM test of linearity of the line a + b x: the L points above
        /// the line score √(M/L), the M below −√(L/M), those on it 0; in the order of their position
        /// along the line, D = (y + x/b − a)/√(1 + 1/b²), the cumulative sum's largest absolute value
        /// over √(L + M + 1) is referred to the Kolmogorov distribution (1.36 at 5%): p = Q(K) =
        /// 2 Σ (−1)^(k−1) exp(−2k²K²). NaN when all points lie on one side.
        /// </summary>
        public class CusumLinearityTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
        {
            public CusumLinearityTest(IList<double> x, IList<double> y, double a, double b)
            {
                int n = x.Count;
                double[] r = Enumerable.Range(0, n).Select(i => y[i] - a - b * x[i]).ToArray();
                int L = r.Count(v => v > 0), M = r.Count(v => v < 0);
                double up = L > 0 && M > 0 ? Math.Sqrt((double)M / L) : double.NaN, down = L > 0 && M > 0 ? -Math.Sqrt((double)L / M) : double.NaN;
                int[] order = Enumerable.Range(0, n).OrderBy(i => (y[i] + x[i] / b - a) / Math.Sqrt(1 + 1 / (b * b))).ToArray();
                Cusum = new double[n];
                double sum = 0;
                for (int k = 0; k < n; ++k)
                {
                    double v = r[order[k]];
                    sum += v > 0 ? up : v < 0 ? down : 0;
                    Cusum[k] = sum;
                }
                Statistic = Cusum.Max(v => Math.Abs(v)) / Math.Sqrt(L + M + 1);
                p = double.IsNaN(Statistic) ? double.NaN : KolmogorovQ(Statistic);
            }

            public double[] Cusum { get; private set; }
            public double Statistic { get; private set; }

            private static double KolmogorovQ(double k)
            {
                if (k < 0.2)
                    return 1;
                double q = 0;
                for (int j = 1; j <= 100; ++j)
                    q += (j % 2 == 1 ? 2 : -2) * Math.Exp(-2.0 * j * j * k * k);
                return Math.Max(0, Math.Min(1, q));
            }
        }
    }
}
