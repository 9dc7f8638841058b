using System;
using System.Linq;
using IxmeRa.Core.LinearAlgebra;

namespace IxmeRa.Statistics.Multivariate
{
    /// <summary>
    /// Rotation of a p x m loading matrix A by the gradient projection algorithm (Jennrich 2001,
    /// 2002; Bernaards and Jennrich 2005): orthogonal, L = A T with T'T = I; oblique, the pattern
    /// L = A (T')^-1 with the columns of T of unit length and factor correlations Phi = T'T. The
    /// criteria Q(L) with their gradients are the standard ones: varimax, quartimax, the
    /// Crawford-Ferguson family (kappa; Crawford and Ferguson 1970), the oblimin family (gamma;
    /// Carroll 1957, Jennrich 1979), geomin (delta; Yates 1987); promax (Hendrickson and White
    /// 1964) is varimax followed by the least squares fit to the target L |L|^(power - 1), as in
    /// R's promax. Kaiser normalization scales the rows of A to unit length for the rotation.
    /// Each factor is reflected so that its loadings sum to a positive number.
    /// </summary>
    public class FactorRotation
    {
        /// <summary>
        /// f = Q(L), gradient dQ/dL.
        /// </summary>
        public delegate double Criterion(double[,] l, out double[,] gradient);

        private FactorRotation(double[,] pattern, double[,] phi)
        {
            int p = pattern.GetLength(0), m = pattern.GetLength(1);
            for (int j = 0; j < m; j++)
            {
                double sum = 0;
                for (int i = 0; i < p; i++)
                    sum += pattern[i, j];
                if (sum < 0)
                {
                    for (int i = 0; i < p; i++)
                        pattern[i, j] = -pattern[i, j];
                    for (int k = 0; k < m; k++)
                        if (k != j)
                        {
                            phi[j, k] = -phi[j, k];
                            phi[k, j] = -phi[k, j];
                        }
                }
            }
            Pattern = pattern;
            Phi = phi;
            Structure = Multiply(pattern, phi);
        }

        /// <summary>
        /// The rotated loadings (the pattern, oblique).
        /// </summary>
        public double[,] Pattern { get; private set; }

        /// <summary>
        /// Pattern Phi: the correlations of the variables with the factors.
        /// </summary>
        public double[,] Structure { get; private set; }

        /// <summary>
        /// The factors' correlations (I, orthogonal).
        /// </summary>
        public double[,] Phi { get; private set; }

        public static FactorRotation Rotate(double[,] a, Criterion criterion, bool oblique, bool normalize)
        {
            double[] h = RowNorms(a, normalize);
            double[,] an = ScaleRows(a, h, false);
            double[,] t = oblique ? Oblique(an, criterion) : Orthogonal(an, criterion);
            double[,] l = oblique ? Multiply(an, Transpose(Inverse(t))) : Multiply(an, t);
            return new FactorRotation(ScaleRows(l, h, true), oblique ? Multiply(Transpose(t), t) : Identity(t.GetLength(0)));
        }

        /// <summary>
        /// Varimax, then the pattern fitted by least squares to L |L|^(power - 1), its columns
        /// rescaled so the factors have unit variance.
        /// </summary>
        public static FactorRotation Promax(double[,] a, double power, bool normalize)
        {
            double[] h = RowNorms(a, normalize);
            double[,] x = ScaleRows(Multiply(ScaleRows(a, h, false), Orthogonal(ScaleRows(a, h, false), Varimax)), h, true);
            int p = x.GetLength(0), m = x.GetLength(1);
            var q = new double[p, m];
            for (int i = 0; i < p; i++)
                for (int j = 0; j < m; j++)
                    q[i, j] = x[i, j] * Math.Pow(Math.Abs(x[i, j]), power - 1);
            double[,] u = Multiply(Multiply(Inverse(Multiply(Transpose(x), x)), Transpose(x)), q);
            double[,] d = Inverse(Multiply(Transpose(u), u));
            for (int i = 0; i < m; i++)
                for (int j = 0; j < m; j++)
                    u[i, j] *= Math.Sqrt(d[j, j]);
            double[,] ui = Inverse(u);
            return new FactorRotation(Multiply(x, u), Multiply(ui, Transpose(ui)));
        }

        public static double Varimax(double[,] l, out double[,] g)
        {
            int p = l.GetLength(0), m = l.GetLength(1);
            g = new double[p, m];
            double f = 0;
            for (int j = 0; j < m; j++)
            {
                double mean = 0;
                for (int i = 0; i < p; i++)
                    mean += l[i, j] * l[i, j] / p;
                for (int i = 0; i < p; i++)
                {
                    double ql = l[i, j] * l[i, j] - mean;
                    g[i, j] = -l[i, j] * ql;
                    f -= ql * ql / 4;
                }
            }
            return f;
        }

        public static double Quartimax(double[,] l, out double[,] g)
        {
            int p = l.GetLength(0), m = l.GetLength(1);
            g = new double[p, m];
            double f = 0;
            for (int i = 0; i < p; i++)
                for (int j = 0; j < m; j++)
                {
                    g[i, j] = -l[i, j] * l[i, j] * l[i, j];
                    f -= Math.Pow(l[i, j], 4) / 4;
                }
            return f;
        }

        /// <summary>
        /// Crawford-Ferguson: (1 - kappa) / 4 sum over rows of the products of squared loadings
        /// of different factors + kappa / 4 sum over columns of those of different variables.
        /// Quartimax kappa = 0, varimax 1/p, equamax m/2p, parsimax (m - 1)/(p + m - 2), factor
        /// parsimony 1.
        /// </summary>
        public static Criterion CrawfordFerguson(double kappa)
        {
            return (double[,] l, out double[,] g) =>
            {
                int p = l.GetLength(0), m = l.GetLength(1);
                double[] rows = new double[p], columns = new double[m];
                for (int i = 0; i < p; i++)
                    for (int j = 0; j < m; j++)
                    {
                        rows[i] += l[i, j] * l[i, j];
                        columns[j] += l[i, j] * l[i, j];
                    }
                g = new double[p, m];
                double f = 0;
                for (int i = 0; i < p; i++)
                    for (int j = 0; j < m; j++)
                    {
                        double l2 = l[i, j] * l[i, j], row = rows[i] - l2, column = columns[j] - l2;
                        g[i, j] = (1 - kappa) * l[i, j] * row + kappa * l[i, j] * column;
                        f += ((1 - kappa) * l2 * row + kappa * l2 * column) / 4;
                    }
                return f;
            };
        }

        /// <summary>
        /// Oblimin: 1/4 sum of L^2 (I - gamma/p 11') L^2 (11' - I); quartimin gamma = 0,
        /// biquartimin 1/2, covarimin 1.
        /// </summary>
        public static Criterion Oblimin(double gamma)
        {
            return (double[,] l, out double[,] g) =>
            {
                int p = l.GetLength(0), m = l.GetLength(1);
                var x = new double[p, m];
                for (int i = 0; i < p; i++)
                {
                    double row = 0;
                    for (int j = 0; j < m; j++)
                        row += l[i, j] * l[i, j];
                    for (int j = 0; j < m; j++)
                        x[i, j] = row - l[i, j] * l[i, j];
                }
                if (gamma != 0)
                    for (int j = 0; j < m; j++)
                    {
                        double mean = 0;
                        for (int i = 0; i < p; i++)
                            mean += x[i, j] / p;
                        for (int i = 0; i < p; i++)
                            x[i, j] -= gamma * mean;
                    }
                g = new double[p, m];
                double f = 0;
                for (int i = 0; i < p; i++)
                    for (int j = 0; j < m; j++)
                    {
                        g[i, j] = l[i, j] * x[i, j];
                        f += l[i, j] * l[i, j] * x[i, j] / 4;
                    }
                return f;
            };
        }

        /// <summary>
        /// Geomin: the sum over variables of the geometric mean of (loading^2 + delta).
        /// </summary>
        public static Criterion Geomin(double delta)
        {
            return (double[,] l, out double[,] g) =>
            {
                int p = l.GetLength(0), m = l.GetLength(1);
                g = new double[p, m];
                double f = 0;
                for (int i = 0; i < p; i++)
                {
                    double log = 0;
                    for (int j = 0; j < m; j++)
                        log += Math.Log(l[i, j] * l[i, j] + delta);
                    double pro = Math.Exp(log / m);
                    f += pro;
                    for (int j = 0; j < m; j++)
                        g[i, j] = 2.0 / m * l[i, j] / (l[i, j] * l[i, j] + delta) * pro;
                }
                return f;
            };
        }

        private static double[,] Orthogonal(double[,] a, Criterion criterion)
        {
            int m = a.GetLength(1);
            double[,] t = Identity(m), gq;
            double f = criterion(Multiply(a, t), out gq);
            double[,] g = Multiply(Transpose(a), gq);
            double al = 1;
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                double[,] mt = Multiply(Transpose(t), g);
                var gp = new double[m, m];
                for (int i = 0; i < m; i++)
                    for (int j = 0; j < m; j++)
                    {
                        double sij = 0;
                        for (int k = 0; k < m; k++)
                            sij += t[i, k] * (mt[k, j] + mt[j, k]) / 2;
                        gp[i, j] = g[i, j] - sij;
                    }
                double s = Norm(gp);
                if (s < 1e-5)
                    break;
                al *= 2;
                double[,] tt = t, gqt = gq;
                double ft = f;
                for (int i = 0; i <= 10; i++)
                {
                    var x = new double[m, m];
                    for (int r = 0; r < m; r++)
                        for (int c = 0; c < m; c++)
                            x[r, c] = t[r, c] - al * gp[r, c];
                    var svd = new ThinSVFactorization(new Matrix(x));
                    tt = ToArray(svd.u * svd.vt);
                    ft = criterion(Multiply(a, tt), out gqt);
                    if (ft < f - 0.5 * s * s * al)
                        break;
                    al /= 2;
                }
                t = tt;
                f = ft;
                gq = gqt;
                g = Multiply(Transpose(a), gq);
            }
            return t;
        }

        private static double[,] Oblique(double[,] a, Criterion criterion)
        {
            int m = a.GetLength(1);
            double[,] t = Identity(m), gq;
            double[,] ti = Inverse(t), l = Multiply(a, Transpose(ti));
            double f = criterion(l, out gq);
            double[,] g = Transpose(Multiply(Multiply(Transpose(l), gq), ti));
            Negate(g);
            double al = 1;
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                var gp = new double[m, m];
                for (int j = 0; j < m; j++)
                {
                    double d = 0;
                    for (int i = 0; i < m; i++)
                        d += t[i, j] * g[i, j];
                    for (int i = 0; i < m; i++)
                        gp[i, j] = g[i, j] - t[i, j] * d;
                }
                double s = Norm(gp);
                if (s < 1e-5)
                    break;
                al *= 2;
                double[,] tt = t, gqt = gq, lt = l, tit = ti;
                double ft = f;
                for (int i = 0; i <= 10; i++)
                {
                    tt = new double[m, m];
                    for (int c = 0; c < m; c++)
                    {
                        double norm = 0;
                        for (int r = 0; r < m; r++)
                            norm += Math.Pow(t[r, c] - al * gp[r, c], 2);
                        for (int r = 0; r < m; r++)
                            tt[r, c] = (t[r, c] - al * gp[r, c]) / Math.Sqrt(norm);
                    }
                    tit = Inverse(tt);
                    lt = Multiply(a, Transpose(tit));
                    ft = criterion(lt, out gqt);
                    if (ft < f - 0.5 * s * s * al)
                        break;
                    al /= 2;
                }
                t = tt;
                f = ft;
                gq = gqt;
                l = lt;
                ti = tit;
                g = Transpose(Multiply(Multiply(Transpose(l), gq), ti));
                Negate(g);
            }
            return t;
        }

        private static double[] RowNorms(double[,] a, bool normalize)
        {
            return Enumerable.Range(0, a.GetLength(0)).Select(i => normalize ? Math.Sqrt(Enumerable.Range(0, a.GetLength(1)).Sum(j => a[i, j] * a[i, j])) : 1.0).ToArray();
        }

        private static double[,] ScaleRows(double[,] a, double[] h, bool multiply)
        {
            var r = new double[a.GetLength(0), a.GetLength(1)];
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < a.GetLength(1); j++)
                    r[i, j] = multiply ? a[i, j] * h[i] : a[i, j] / h[i];
            return r;
        }

        private static double Norm(double[,] a)
        {
            return Math.Sqrt(a.Cast<double>().Sum(v => v * v));
        }

        private static void Negate(double[,] a)
        {
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < a.GetLength(1); j++)
                    a[i, j] = -a[i, j];
        }

        private static double[,] Identity(int m)
        {
            var r = new double[m, m];
            for (int i = 0; i < m; i++)
                r[i, i] = 1;
            return r;
        }

        internal static double[,] Multiply(double[,] a, double[,] b)
        {
            int n = a.GetLength(0), k = a.GetLength(1), m = b.GetLength(1);
            var r = new double[n, m];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                {
                    double s = 0;
                    for (int c = 0; c < k; c++)
                        s += a[i, c] * b[c, j];
                    r[i, j] = s;
                }
            return r;
        }

        internal static double[,] Transpose(double[,] a)
        {
            var r = new double[a.GetLength(1), a.GetLength(0)];
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < a.GetLength(1); j++)
                    r[j, i] = a[i, j];
            return r;
        }

        internal static double[,] Inverse(double[,] a)
        {
            Matrix r = QRHouseholderFactorization.Solve(new Matrix(a));
            if (r == null)
                throw new ArithmeticException("The matrix is singular.");
            return ToArray(r);
        }

        private static double[,] ToArray(Matrix x)
        {
            var r = new double[x.Rows, x.Columns];
            for (int i = 0; i < x.Rows; i++)
                for (int j = 0; j < x.Columns; j++)
                    r[i, j] = x[i, j];
            return r;
        }
    }
}
