using System;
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

        private FactorRotation(Matrix pattern, Matrix phi)
        {
            int p = pattern.Rows, m = pattern.Columns;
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
            Pattern = ToArray(pattern);
            Phi = ToArray(phi);
            Structure = ToArray(pattern * phi);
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
            Matrix an = new Matrix(a), h = normalize ? an.ApplyRow(r => r.FrobeniusNorm) : new ColumnVector(an.Rows, 1.0);
            an = an / h;
            Matrix t = oblique ? Oblique(an, criterion) : Orthogonal(an, criterion);
            Matrix l = oblique ? an * Inverse(t).T : an * t;
            return new FactorRotation(l % h, oblique ? t.T * t : Matrix.IdentityMatrix(t.Rows));
        }

        /// <summary>
        /// Varimax, then the pattern fitted by least squares to L |L|^(power - 1), its columns
        /// rescaled so the factors have unit variance.
        /// </summary>
        public static FactorRotation Promax(double[,] a, double power, bool normalize)
        {
            Matrix an = new Matrix(a), h = normalize ? an.ApplyRow(r => r.FrobeniusNorm) : new ColumnVector(an.Rows, 1.0);
            an = an / h;
            Matrix x = an * Orthogonal(an, Varimax) % h;
            Matrix q = x.Apply(v => v * Math.Pow(Math.Abs(v), power - 1));
            Matrix u = Inverse(x.T * x) * x.T * q;
            u = u % Inverse(u.T * u).Diagonal.Apply(Math.Sqrt).T;
            Matrix ui = Inverse(u);
            return new FactorRotation(x * u, ui * ui.T);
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

        private static Matrix Orthogonal(Matrix a, Criterion criterion)
        {
            Matrix t = Matrix.IdentityMatrix(a.Columns);
            double[,] gq;
            double f = criterion(ToArray(a * t), out gq);
            Matrix g = a.T * new Matrix(gq);
            double al = 1;
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                Matrix mt = t.T * g;
                Matrix gp = g - t * ((mt + mt.T) / 2);
                double s = gp.FrobeniusNorm;
                if (s < 1e-5)
                    break;
                al *= 2;
                Matrix tt = t;
                double[,] gqt = gq;
                double ft = f;
                for (int i = 0; i <= 10; i++)
                {
                    var svd = new ThinSVFactorization(t - al * gp);
                    tt = svd.u * svd.vt;
                    ft = criterion(ToArray(a * tt), out gqt);
                    if (ft < f - 0.5 * s * s * al)
                        break;
                    al /= 2;
                }
                t = tt;
                f = ft;
                gq = gqt;
                g = a.T * new Matrix(gq);
            }
            return t;
        }

        private static Matrix Oblique(Matrix a, Criterion criterion)
        {
            Matrix t = Matrix.IdentityMatrix(a.Columns), ti = Inverse(t), l = a * ti.T;
            double[,] gq;
            double f = criterion(ToArray(l), out gq);
            Matrix g = -(l.T * new Matrix(gq) * ti).T;
            double al = 1;
            for (int iteration = 0; iteration < 1000; iteration++)
            {
                Matrix gp = g - t * Matrix.DiagonalMatrix((t.T * g).Diagonal);
                double s = gp.FrobeniusNorm;
                if (s < 1e-5)
                    break;
                al *= 2;
                Matrix tt = t, lt = l, tit = ti;
                double[,] gqt = gq;
                double ft = f;
                for (int i = 0; i <= 10; i++)
                {
                    Matrix x = t - al * gp;
                    tt = x / x.ApplyColumn(c => c.FrobeniusNorm);
                    tit = Inverse(tt);
                    lt = a * tit.T;
                    ft = criterion(ToArray(lt), out gqt);
                    if (ft < f - 0.5 * s * s * al)
                        break;
                    al /= 2;
                }
                t = tt;
                f = ft;
                gq = gqt;
                l = lt;
                ti = tit;
                g = -(l.T * new Matrix(gq) * ti).T;
            }
            return t;
        }

        private static Matrix Inverse(Matrix a)
        {
            Matrix r = QRHouseholderFactorization.Solve(a);
            if (r == null)
                throw new ArithmeticException("The matrix is singular.");
            return r;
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
