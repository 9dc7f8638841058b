using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Statistics;

namespace IxmeRa.Statistics.Multivariate
{
    /// <summary>
    /// Principal components by the singular value decomposition X = U S V' of the n x p data
    /// matrix, its columns centred (mean subtracted) and scaled (divided by the standard
    /// deviation, n - 1 divisor) as asked: scaled, the components of the correlation matrix;
    /// centred only, of the covariance matrix. Component j has variance s_j^2 / (n - 1),
    /// coefficients the column j of V (each column's largest coefficient made positive), scores
    /// X V = U S. Predictivities as in Gower, Lubbe and le Roux (2011, Understanding Biplots, 3.3):
    /// of a variable (column) or case (row), the share of its sum of squares the chosen components
    /// reproduce.
    /// </summary>
    public class PrincipalComponents
    {
        private readonly double[,] _u, _v;
        private readonly double[] _s;
        private readonly bool _center, _scale;

        public PrincipalComponents(IList<double[]> variables, bool center, bool scale)
        {
            P = variables.Count;
            N = variables[0].Length;
            if (P < 2)
                throw new ArgumentException("Principal components need at least 2 variables.");
            if (N < 3)
                throw new ArgumentException("Principal components need at least 3 cases with every variable.");
            _center = center;
            _scale = scale;
            Means = variables.Select(v => v.Average()).ToArray();
            SDs = variables.Select(v => new SampleMoments(v).SD).ToArray();
            var x = new Matrix(N, P);
            for (int j = 0; j < P; j++)
                for (int i = 0; i < N; i++)
                    x[i, j] = ((variables[j][i] - (center ? Means[j] : 0.0)) / (scale ? SDs[j] : 1.0));
            X = x;
            var svd = new ThinSVFactorization(x);
            K = Math.Min(center ? N - 1 : N, P);
            _s = new double[K];
            _u = new double[N, K];
            _v = new double[P, K];
            for (int k = 0; k < K; k++)
            {
                _s[k] = svd.s[k];
                int largest = 0;
                for (int j = 1; j < P; j++)
                    if (Math.Abs(svd.v[j, k]) > Math.Abs(svd.v[largest, k]))
                        largest = j;
                double sign = svd.v[largest, k] < 0 ? -1.0 : 1.0;
                for (int j = 0; j < P; j++)
                    _v[j, k] = sign * svd.v[j, k];
                for (int i = 0; i < N; i++)
                    _u[i, k] = sign * svd.u[i, k];
            }
            Variances = _s.Select(s => s * s / (N - 1)).ToArray();
            double total = Variances.Sum();
            Proportions = Variances.Select(v => v / total).ToArray();
            double cumulative = 0;
            CumulativeProportions = Proportions.Select(p => cumulative += p).ToArray();
        }

        /// <summary>
        /// Cases (rows of X) and variables.
        /// </summary>
        public int N { get; private set; }

        public int P { get; private set; }

        /// <summary>
        /// The number of components: min(n - 1, p) centred, min(n, p) not.
        /// </summary>
        public int K { get; private set; }

        public double[] Means { get; private set; }

        public double[] SDs { get; private set; }

        /// <summary>
        /// The centred/scaled data matrix decomposed.
        /// </summary>
        public Matrix X { get; private set; }

        public double[] SingularValues { get { return _s; } }

        public double[] Variances { get; private set; }

        public double[] Proportions { get; private set; }

        public double[] CumulativeProportions { get; private set; }

        /// <summary>
        /// p x K: V (each column's sum of squares 1) or, varianceScaled, V scaled so each column's
        /// sum of squares is the component's variance (the loadings, the correlations of the
        /// variables with the components when the data are scaled).
        /// </summary>
        public double[,] Coefficients(bool varianceScaled)
        {
            var c = new double[P, K];
            for (int j = 0; j < P; j++)
                for (int k = 0; k < K; k++)
                    c[j, k] = _v[j, k] * (varianceScaled ? Math.Sqrt(Variances[k]) : 1.0);
            return c;
        }

        /// <summary>
        /// n x K: the scores X V = U S.
        /// </summary>
        public double[,] Scores
        {
            get
            {
                var z = new double[N, K];
                for (int i = 0; i < N; i++)
                    for (int k = 0; k < K; k++)
                        z[i, k] = _u[i, k] * _s[k];
                return z;
            }
        }

        /// <summary>
        /// U S^alpha, columns a and b (0-based): the biplot's case markers.
        /// </summary>
        public double[,] RowMarkers(int a, int b, double alpha, double scale)
        {
            var g = new double[N, 2];
            for (int i = 0; i < N; i++)
            {
                g[i, 0] = scale * _u[i, a] * Math.Pow(_s[a], alpha);
                g[i, 1] = scale * _u[i, b] * Math.Pow(_s[b], alpha);
            }
            return g;
        }

        /// <summary>
        /// V S^(1 - alpha), columns a and b (0-based): the biplot's variable markers.
        /// </summary>
        public double[,] ColumnMarkers(int a, int b, double alpha, double scale)
        {
            var h = new double[P, 2];
            for (int j = 0; j < P; j++)
            {
                h[j, 0] = scale * _v[j, a] * Math.Pow(_s[a], 1 - alpha);
                h[j, 1] = scale * _v[j, b] * Math.Pow(_s[b], 1 - alpha);
            }
            return h;
        }

        /// <summary>
        /// n x p: the data reconstructed from the chosen components (0-based), U_k S_k V_k' (the
        /// rank-k approximation of the decomposed matrix), scaled back and the means added back
        /// as the data were scaled and centred.
        /// </summary>
        public double[,] Reconstructed(IEnumerable<int> components)
        {
            var x = new double[N, P];
            var ks = components.ToList();
            for (int i = 0; i < N; i++)
                for (int j = 0; j < P; j++)
                {
                    double a = 0;
                    foreach (int k in ks)
                        a += _u[i, k] * _s[k] * _v[j, k];
                    x[i, j] = a * (_scale ? SDs[j] : 1.0) + (_center ? Means[j] : 0.0);
                }
            return x;
        }

        /// <summary>
        /// Per variable: sum over the components of s_k^2 v_jk^2 / sum over all components.
        /// </summary>
        public double[] ColumnPredictivities(IEnumerable<int> components)
        {
            return Predictivities(_v, P, components);
        }

        /// <summary>
        /// Per case: sum over the components of s_k^2 u_ik^2 / sum over all components.
        /// </summary>
        public double[] RowPredictivities(IEnumerable<int> components)
        {
            return Predictivities(_u, N, components);
        }

        private double[] Predictivities(double[,] w, int rows, IEnumerable<int> components)
        {
            var r = new double[rows];
            for (int i = 0; i < rows; i++)
            {
                double all = 0, part = 0;
                for (int k = 0; k < K; k++)
                    all += _s[k] * _s[k] * w[i, k] * w[i, k];
                foreach (int k in components)
                    part += _s[k] * _s[k] * w[i, k] * w[i, k];
                r[i] = all > 0 ? part / all : double.NaN;
            }
            return r;
        }
    }
}
