using System;
using System.Linq;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Optimizer;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.Multivariate
{
    /// <summary>
    /// Maximum likelihood common factors of a p x p correlation matrix R of n cases (Joreskog
    /// 1967; Lawley and Maxwell 1971): R ~ L L' + Psi with m factors. For given uniquenesses Psi
    /// the loadings are L = Psi^1/2 W (Theta - I)^1/2 from the m largest eigenvalues Theta (and
    /// vectors W) of Psi^-1/2 R Psi^-1/2; Psi minimises the discrepancy
    /// F = sum over the p - m smallest eigenvalues of (theta - log theta - 1) = log|Sigma| +
    /// tr(Sigma^-1 R) - log|R| - p, by L-BFGS-B with 0.005 &lt;= psi &lt;= 1 from
    /// psi = (1 - m / 2p) / diag(R^-1). Each factor's loadings are reflected to a positive sum.
    /// The test of fit: Bartlett's (n - 1 - (2p + 5) / 6 - 2m / 3) F, chi-square with
    /// ((p - m)^2 - p - m) / 2 degrees of freedom.
    /// </summary>
    public class CommonFactors
    {
        public CommonFactors(double[,] r, int n, int m)
        {
            P = r.GetLength(0);
            M = m;
            N = n;
            if (m < 1 || m >= P)
                throw new ArgumentException(string.Format("The number of factors must be between 1 and {0} (one less than the number of variables).", P - 1));
            DF = ((P - m) * (P - m) - P - m) / 2;
            if (DF < 0)
                throw new ArgumentException(string.Format("{0} factors are too many for {1} variables: the model has more parameters than the correlation matrix.", m, P));
            _r = r;
            double[] values;
            double[,] vectors;
            EigenDescending(r, out values, out vectors);
            if (values[P - 1] <= 1e-10 * values[0])
                throw new ArgumentException("The correlation matrix is singular (a variable is a linear combination of the others, or there are too few cases).");
            var start = new double[P];
            for (int i = 0; i < P; i++)
            {
                double rii = 0;
                for (int k = 0; k < P; k++)
                    rii += vectors[i, k] * vectors[i, k] / values[k];
                start[i] = Math.Min(1.0, (1.0 - 0.5 * m / P) / rii);
            }
            var optimizer = new LBFGSBOptimizer(Evaluate)
            {
                Bounds = Enumerable.Repeat(new IxmeRa.Stdlib.Maths.Interval(0.005, 1.0), P).ToArray(),
                StoppingCriteria = new StopCriteria(1e7, 1e-8, 0, 1000)
            };
            OptimizerSolution solution = optimizer.Run(start);
            if (solution.StopReason == OptimizerSolution.StopReasons.Abnormal && double.IsNaN(solution.FunctionValue))
                throw new ArithmeticException("The maximum likelihood estimation did not converge.");
            Uniquenesses = solution.X.ToArray();
            Objective = Discrepancy(Uniquenesses, out _loadings);
            for (int j = 0; j < M; j++)
            {
                double sum = 0;
                for (int i = 0; i < P; i++)
                    sum += _loadings[i, j];
                if (sum < 0)
                    for (int i = 0; i < P; i++)
                        _loadings[i, j] = -_loadings[i, j];
            }
            Communalities = Enumerable.Range(0, P).Select(i => Enumerable.Range(0, M).Sum(j => _loadings[i, j] * _loadings[i, j])).ToArray();
            if (DF > 0)
                Test = new X2Test(Math.Max(0.0, (N - 1 - (2.0 * P + 5) / 6 - 2.0 * M / 3) * Objective), DF, H1.OneTailedGreaterThan);
        }

        private readonly double[,] _r;
        private double[,] _loadings;

        public int P { get; private set; }

        public int M { get; private set; }

        public int N { get; private set; }

        public int DF { get; private set; }

        public double[] Uniquenesses { get; private set; }

        /// <summary>
        /// Each variable's sum of squared (unrotated) loadings, 1 - its uniqueness at the optimum.
        /// </summary>
        public double[] Communalities { get; private set; }

        /// <summary>
        /// The minimum of the discrepancy F.
        /// </summary>
        public double Objective { get; private set; }

        /// <summary>
        /// p x m, unrotated.
        /// </summary>
        public double[,] Loadings
        {
            get { return (double[,])_loadings.Clone(); }
        }

        /// <summary>
        /// The chi-square test of H0: m factors suffice (none when the model has 0 degrees of
        /// freedom).
        /// </summary>
        public X2Test Test { get; private set; }

        private void Evaluate(double[] psi, out double f, out double[] g)
        {
            double[,] loadings;
            f = Discrepancy(psi, out loadings);
            g = new double[P];
            // dF/dpsi_i = (L L' + Psi - R)_ii / psi_i^2 at the concentrated loadings.
            for (int i = 0; i < P; i++)
            {
                double s = psi[i] - _r[i, i];
                for (int j = 0; j < M; j++)
                    s += loadings[i, j] * loadings[i, j];
                g[i] = s / (psi[i] * psi[i]);
            }
        }

        private double Discrepancy(double[] psi, out double[,] loadings)
        {
            var scaled = new double[P, P];
            for (int i = 0; i < P; i++)
                for (int j = 0; j < P; j++)
                    scaled[i, j] = _r[i, j] / Math.Sqrt(psi[i] * psi[j]);
            double[] theta;
            double[,] w;
            EigenDescending(scaled, out theta, out w);
            loadings = new double[P, M];
            for (int j = 0; j < M; j++)
            {
                double d = Math.Sqrt(Math.Max(theta[j] - 1.0, 0.0));
                for (int i = 0; i < P; i++)
                    loadings[i, j] = Math.Sqrt(psi[i]) * w[i, j] * d;
            }
            double f = 0;
            for (int k = M; k < P; k++)
                f += theta[k] - Math.Log(theta[k]) - 1.0;
            return f;
        }

        /// <summary>
        /// The eigenvalues of a symmetric matrix, largest first, with their vectors as columns.
        /// </summary>
        internal static void EigenDescending(double[,] a, out double[] values, out double[,] vectors)
        {
            int p = a.GetLength(0);
            var eigen = new Eigen(new Matrix(a));
            int[] order = Enumerable.Range(0, p).OrderByDescending(k => eigen.Values[k]).ToArray();
            values = order.Select(k => eigen.Values[k]).ToArray();
            vectors = new double[p, p];
            for (int i = 0; i < p; i++)
                for (int k = 0; k < p; k++)
                    vectors[i, k] = eigen.Vectors[i, order[k]];
        }
    }
}
