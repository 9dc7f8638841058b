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
    /// </summary>
    public class PassingBablokFit
    {
        public PassingBablokFit(IList<double> x, IList<double> y, ConfidenceLevel level)
        {
            int n = x.Count;
            if (y.Count != n || n < 3)
                throw new ArgumentException("Passing-Bablok regression needs at least 3 pairs.");
            var s = new List<double>();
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
            int N = s.Count, K = s.Count(v => v < -1);
            if (N == 0)
                throw new ArgumentException("Passing-Bablok regression needs pairs with different values.");
            Slope = N % 2 == 1 ? s[(N + 1) / 2 + K - 1] : (s[N / 2 + K - 1] + s[N / 2 + K]) / 2;
            Intercept = Median(x, y, Slope);
            double c = NormalDistribution.Standard.InverseCDF(1 - level.Alpha / 2) * Math.Sqrt(n * (n - 1.0) * (2 * n + 5) / 18);
            int m1 = (int)Math.Round((N - c) / 2), m2 = N - m1 + 1;
            double bl = s[Math.Max(0, Math.Min(N - 1, m1 + K - 1))], bu = s[Math.Max(0, Math.Min(N - 1, m2 + K - 1))];
            SlopeEstimate = new Estimator(Slope, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(bl, bu)));
            InterceptEstimate = new Estimator(Intercept, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(Median(x, y, bu), Median(x, y, bl))));
        }

        private static double Median(IList<double> x, IList<double> y, double b)
        {
            double[] r = x.Select((v, i) => y[i] - b * v).OrderBy(v => v).ToArray();
            return r.Length % 2 == 1 ? r[r.Length / 2] : (r[r.Length / 2 - 1] + r[r.Length / 2]) / 2;
        }

        public double Intercept { get; private set; }
        public double Slope { get; private set; }
        public Estimator InterceptEstimate { get; private set; }
        public Estimator SlopeEstimate { get; private set; }
    }
}
