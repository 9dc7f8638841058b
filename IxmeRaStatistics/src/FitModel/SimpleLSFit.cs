using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// The least-squares line of y on x for a method comparison: ordinary, or weighted by 1/x²
    /// (errors proportional to the level, a constant CV; NCCLS EP9), slope
    /// b = Σw(x − x̄)(y − ȳ) / Σw(x − x̄)² with weighted means, intercept ȳ − b x̄; SEs
    /// SE(b) = Sy.x / √Σw(x − x̄)², SE(a) = Sy.x √(1/Σw + x̄²/Σw(x − x̄)²) with
    /// Sy.x = √(Σw r² / (n − 2)); t intervals and tests (intercept against 0, slope against 1) on
    /// n − 2 DF.
    /// </summary>
    public class SimpleLSFit
    {
        public SimpleLSFit(IList<double> x, IList<double> y, bool weighted, ConfidenceLevel level)
        {
            int n = x.Count;
            if (y.Count != n || n < 3)
                throw new ArgumentException("A least-squares line needs at least 3 pairs.");
            if (weighted && x.Any(v => v == 0))
                throw new ArgumentException("Weighted least squares (weights 1/x²) needs X values other than 0.");
            Weighted = weighted;
            double[] w = x.Select(v => weighted ? 1 / (v * v) : 1.0).ToArray();
            double sw = w.Sum();
            double mx = Enumerable.Range(0, n).Sum(i => w[i] * x[i]) / sw, my = Enumerable.Range(0, n).Sum(i => w[i] * y[i]) / sw;
            double sxx = Enumerable.Range(0, n).Sum(i => w[i] * (x[i] - mx) * (x[i] - mx));
            double sxy = Enumerable.Range(0, n).Sum(i => w[i] * (x[i] - mx) * (y[i] - my));
            if (!(sxx > 0))
                throw new ArgumentException("A least-squares line needs X values that differ.");
            double b = sxy / sxx, a = my - b * mx;
            Syx = Math.Sqrt(Enumerable.Range(0, n).Sum(i => w[i] * Math.Pow(y[i] - a - b * x[i], 2)) / (n - 2));
            double t = new TDistribution(n - 2).InverseCDF(1 - level.Alpha / 2);
            double se0 = Syx * Math.Sqrt(1 / sw + mx * mx / sxx), se1 = Syx / Math.Sqrt(sxx);
            Intercept = Parameter(a, se0, t, n, level, 0);
            Slope = Parameter(b, se1, t, n, level, 1);
            // Cov(a, b) = −x̄ Sy.x² / Σw(x − x̄)².
            Covariance = new double[,] { { se0 * se0, -mx * Syx * Syx / sxx }, { -mx * Syx * Syx / sxx, se1 * se1 } };
        }

        private static DemingFit.Parameter Parameter(double estimate, double se, double t, int n, ConfidenceLevel level, double hypothesized)
        {
            return new DemingFit.Parameter(new DemingFit.ParameterEstimator(estimate, se, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(estimate - t * se, estimate + t * se))),
                new TTest(estimate, se, n - 2, H1.TwoTailedNotEqual, hypothesized));
        }

        public bool Weighted { get; private set; }
        public DemingFit.Parameter Intercept { get; private set; }
        public DemingFit.Parameter Slope { get; private set; }

        /// <summary>
        /// The covariance matrix of (intercept, slope).
        /// </summary>
        public double[,] Covariance { get; private set; }

        /// <summary>
        /// The (weighted) SD of the residuals y − (a + b x) on n − 2 DF.
        /// </summary>
        public double Syx { get; private set; }
    }
}
