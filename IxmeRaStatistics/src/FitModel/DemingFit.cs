using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// Deming regression of y on x (Deming 1943; Cornbleet & Gochman 1979) with Lambda the ratio
    /// of the error variances of y and x (1: orthogonal): slope
    /// b = [Syy − λSxx + √((Syy − λSxx)² + 4λSxy²)] / (2Sxy), intercept ȳ − b x̄. SEs by the
    /// jackknife (Linnet 1990), intervals t(n − 2).
    /// </summary>
    public class DemingFit
    {
        public DemingFit(IList<double> x, IList<double> y, double lambda, ConfidenceLevel level)
        {
            if (x.Count != y.Count || x.Count < 3)
                throw new ArgumentException("Deming regression needs at least 3 pairs.");
            Lambda = lambda;
            N = x.Count;
            double[] fit = Fit(x.ToArray(), y.ToArray(), lambda);
            Intercept = fit[0];
            Slope = fit[1];
            // Jackknife pseudo-values of the intercept and slope.
            var ps = new double[2][] { new double[N], new double[N] };
            for (int i = 0; i < N; ++i)
            {
                double[] f = Fit(x.Where((v, j) => j != i).ToArray(), y.Where((v, j) => j != i).ToArray(), lambda);
                for (int k = 0; k < 2; ++k)
                    ps[k][i] = N * fit[k] - (N - 1) * f[k];
            }
            double t = new TDistribution(N - 2).InverseCDF(1 - level.Alpha / 2);
            InterceptEstimate = Jackknife(ps[0], Intercept, t, level);
            SlopeEstimate = Jackknife(ps[1], Slope, t, level);
            Syx = Math.Sqrt(Enumerable.Range(0, N).Sum(i => Math.Pow(y[i] - Intercept - Slope * x[i], 2)) / (N - 2));
        }

        private static Estimator Jackknife(double[] pseudo, double estimate, double t, ConfidenceLevel level)
        {
            double m = pseudo.Average();
            double se = Math.Sqrt(pseudo.Sum(p => (p - m) * (p - m)) / (pseudo.Length - 1) / pseudo.Length);
            return new Estimator(estimate, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(estimate - t * se, estimate + t * se)));
        }

        internal static double[] Fit(double[] x, double[] y, double lambda)
        {
            double mx = x.Average(), my = y.Average(), sxx = 0, syy = 0, sxy = 0;
            for (int i = 0; i < x.Length; ++i)
            {
                sxx += (x[i] - mx) * (x[i] - mx);
                syy += (y[i] - my) * (y[i] - my);
                sxy += (x[i] - mx) * (y[i] - my);
            }
            double u = syy - lambda * sxx;
            double b = (u + Math.Sqrt(u * u + 4 * lambda * sxy * sxy)) / (2 * sxy);
            return new[] { my - b * mx, b };
        }

        public int N { get; private set; }
        public double Lambda { get; private set; }
        public double Intercept { get; private set; }
        public double Slope { get; private set; }
        public Estimator InterceptEstimate { get; private set; }
        public Estimator SlopeEstimate { get; private set; }

        /// <summary>
        /// The SD of the residuals y − (a + b x) on n − 2 DF.
        /// </summary>
        public double Syx { get; private set; }
    }
}
