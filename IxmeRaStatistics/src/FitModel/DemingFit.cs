using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// Deming regression of y on x (Deming 1943; Cornbleet & Gochman 1979; Linnet 1990) with
    /// Lambda = σ²x / σ²y the ratio of the methods' error variances (1: orthogonal): slope
    /// b = [λSyy − Sxx + √((λSyy − Sxx)² + 4λSxy²)] / (2λSxy), intercept ȳ − b x̄. Weighted Deming
    /// (Linnet 1993, proportional errors: SDs proportional to the level) iterates the same
    /// estimate with weights 1 / ((x̂ + λŷ)/(1 + λ))² on the estimated true levels. SEs by the
    /// jackknife (Linnet 1990), intervals and Student's t tests (intercept against 0, slope
    /// against 1) on n − 2 DF.
    /// </summary>
    public class DemingFit
    {
        public DemingFit(IList<double> x, IList<double> y, double lambda, ConfidenceLevel level)
            : this(x, y, lambda, false, level)
        {
        }

        public DemingFit(IList<double> x, IList<double> y, double lambda, bool weighted, ConfidenceLevel level)
        {
            if (x.Count != y.Count || x.Count < 3)
                throw new ArgumentException("Deming regression needs at least 3 pairs.");
            if (weighted && (x.Any(v => v <= 0) || y.Any(v => v <= 0)))
                throw new ArgumentException("Weighted Deming regression needs values greater than 0 (its SDs are proportional to the level).");
            Lambda = lambda;
            Weighted = weighted;
            N = x.Count;
            double[] fit = Fit(x.ToArray(), y.ToArray(), lambda, weighted);
            double intercept = fit[0], slope = fit[1];
            // Jackknife pseudo-values of the intercept and slope.
            var ps = new double[2][] { new double[N], new double[N] };
            for (int i = 0; i < N; ++i)
            {
                double[] f = Fit(x.Where((v, j) => j != i).ToArray(), y.Where((v, j) => j != i).ToArray(), lambda, weighted);
                for (int k = 0; k < 2; ++k)
                    ps[k][i] = N * fit[k] - (N - 1) * f[k];
            }
            double t = new TDistribution(N - 2).InverseCDF(1 - level.Alpha / 2);
            Intercept = Jackknife(ps[0], intercept, t, level, 0);
            Slope = Jackknife(ps[1], slope, t, level, 1);
            Covariance = Covariance2(ps[0], ps[1], N);
            double[] w = Weights(x.ToArray(), y.ToArray(), lambda, weighted, intercept, slope);
            double ss = Enumerable.Range(0, N).Sum(i => w[i] * Math.Pow(y[i] - intercept - slope * x[i], 2));
            Syx = Math.Sqrt(ss / (N - 2));
            // The error SDs the fit implies: with r the vertical residuals, σ²y = Σ w r² / ((n − 2)(1 + λb²)),
            // σ²x = λ σ²y (the residuals' distances weighted by 1/σ² at the least-squares points);
            // SDs for the plain fit, CVs for the weighted one.
            FitImprecisionY = Math.Sqrt(ss / ((N - 2) * (1 + lambda * slope * slope)));
            FitImprecisionX = Math.Sqrt(lambda) * FitImprecisionY;
        }

        private static Parameter Jackknife(double[] pseudo, double estimate, double t, ConfidenceLevel level, double hypothesized)
        {
            double m = pseudo.Average();
            double se = Math.Sqrt(pseudo.Sum(p => (p - m) * (p - m)) / (pseudo.Length - 1) / pseudo.Length);
            return new Parameter(new ParameterEstimator(estimate, se, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(estimate - t * se, estimate + t * se))),
                new TTest(estimate, se, pseudo.Length - 2, H1.TwoTailedNotEqual, hypothesized));
        }

        /// <summary>
        /// The covariance matrix of paired values, Σ(pᵢ − p̄)(qᵢ − q̄) / (n − 1) (010's
        /// BivariateSampleProductMoment), over d: the jackknife's of the intercept and slope is that
        /// of their pseudo-values over n (its diagonal the squared SEs above).
        /// </summary>
        internal static double[,] Covariance2(IEnumerable<double> p, IEnumerable<double> q, double d)
        {
            var v = new IxmeRa.Core.Statistics.BivariateSampleProductMoment(p, q, null).V / d;
            return new double[,] { { v[0, 0], v[0, 1] }, { v[1, 0], v[1, 1] } };
        }

        internal static double[] Fit(double[] x, double[] y, double lambda, bool weighted)
        {
            double[] fit = Fit(x, y, lambda, Enumerable.Repeat(1.0, x.Length).ToArray());
            for (int iteration = 0; weighted && iteration < 100; ++iteration)
            {
                double[] next = Fit(x, y, lambda, Weights(x, y, lambda, true, fit[0], fit[1]));
                bool converged = Math.Abs(next[1] - fit[1]) <= 1e-10 * Math.Abs(fit[1]) && Math.Abs(next[0] - fit[0]) <= 1e-10 * (1 + Math.Abs(fit[0]));
                fit = next;
                if (converged)
                    break;
            }
            return fit;
        }

        /// <summary>
        /// Weights 1 (plain) or 1 / d² with d = (x̂ + λŷ) / (1 + λ), x̂ and ŷ the estimated true
        /// values of x and y on the line a + b x (Linnet 1993).
        /// </summary>
        private static double[] Weights(double[] x, double[] y, double lambda, bool weighted, double a, double b)
        {
            var w = new double[x.Length];
            for (int i = 0; i < x.Length; ++i)
            {
                if (!weighted)
                {
                    w[i] = 1;
                    continue;
                }
                double r = y[i] - a - b * x[i];
                double xh = x[i] + lambda * b * r / (1 + lambda * b * b), yh = a + b * xh;
                double d = (xh + lambda * yh) / (1 + lambda);
                w[i] = 1 / (d * d);
            }
            return w;
        }

        private static double[] Fit(double[] x, double[] y, double lambda, double[] w)
        {
            double sw = w.Sum();
            double mx = x.Select((v, i) => w[i] * v).Sum() / sw, my = y.Select((v, i) => w[i] * v).Sum() / sw, sxx = 0, syy = 0, sxy = 0;
            for (int i = 0; i < x.Length; ++i)
            {
                sxx += w[i] * (x[i] - mx) * (x[i] - mx);
                syy += w[i] * (y[i] - my) * (y[i] - my);
                sxy += w[i] * (x[i] - mx) * (y[i] - my);
            }
            double u = lambda * syy - sxx;
            double b = (u + Math.Sqrt(u * u + 4 * lambda * sxy * sxy)) / (2 * lambda * sxy);
            return new[] { my - b * mx, b };
        }

        public int N { get; private set; }
        public double Lambda { get; private set; }
        public bool Weighted { get; private set; }
        public Parameter Intercept { get; private set; }
        public Parameter Slope { get; private set; }

        /// <summary>
        /// The covariance matrix of (intercept, slope), by the jackknife.
        /// </summary>
        public double[,] Covariance { get; private set; }

        /// <summary>
        /// The SD (weighted fit: the weighted SD) of the vertical residuals y − (a + b x) on
        /// n − 2 DF.
        /// </summary>
        public double Syx { get; private set; }

        public double FitImprecisionX { get; private set; }
        public double FitImprecisionY { get; private set; }

        /// <summary>
        /// A parameter of a method-comparison fit: its estimate (with SE and interval) and its
        /// test against the value of no difference between the methods.
        /// </summary>
        public class Parameter
        {
            public Parameter(Estimator estimate, TTest test)
            {
                Estimate = estimate;
                Test = test;
            }

            public Estimator Estimate { get; private set; }
            public TTest Test { get; private set; }
        }

        public class ParameterEstimator : Estimator
        {
            public ParameterEstimator(double estimate, double se, ConfidenceInterval ci) : base(estimate, ci)
            {
                SE = se;
            }

            public double SE { get; private set; }
        }
    }
}
