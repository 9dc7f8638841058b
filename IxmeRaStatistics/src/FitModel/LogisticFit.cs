using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// Binary regression of an event (y = 1) on the columns of a design matrix (the constant term
    /// first when there is one) by maximum likelihood: P(event) = F(Xβ) with F the logistic
    /// function (logit link) or the standard normal CDF (probit link). Fitted by iteratively
    /// reweighted least squares (Fisher scoring; for the logit link it is Newton-Raphson), with
    /// step halving when the log-likelihood falls. Cov(b) is the inverse of the Fisher information
    /// X'WX at the estimates, W = f(η)²/(μ(1 - μ)). Parameter tests and intervals are Wald's
    /// (Z = b/SE, b ± z SE); the model's likelihood-ratio test compares the fit with the constant
    /// alone (or with β = 0 without a constant term): X² = 2(logL - logL0) on p - 1 (p) DF.
    /// </summary>
    public class LogisticFit
    {
        public enum Links
        {
            Logit,
            Probit,
        }

        public LogisticFit(double[,] x, bool[] y, string[] predictorNames, bool hasConstant, Links link)
        {
            int n = y.Length, p = x.GetLength(1);
            if (x.GetLength(0) != n)
                throw new ArgumentException("The predictors and the response have different numbers of observations.");
            if (n <= p)
                throw new ArgumentException(string.Format("The fit needs more observations ({0}) than parameters ({1}).", n, p));
            Link = link;
            HasConstant = hasConstant;
            Model = new LinearFit.ModelTerms(predictorNames);
            N = n;
            P = p;
            X = x;
            Y = y;
            for (int i = 0; i < n; i++)
                if (y[i])
                    NEvent++;
            if (NEvent == 0 || NEvent == n)
                throw new ArgumentException("Y must have both responses among the observations (events and non-events).");

            double pbar = (double)NEvent / n;
            NullLogLikelihood = hasConstant ? NEvent * Math.Log(pbar) + (n - NEvent) * Math.Log(1 - pbar) : n * Math.Log(0.5);

            var b = new double[p];
            double ll = LogLikelihoodAt(b);
            bool converged = false;
            for (int iteration = 0; iteration < 100 && !converged; iteration++)
            {
                // Fisher scoring: b + (X'WX)⁻¹ X'(y - μ) f/(μ(1-μ)).
                var info = new double[p, p];
                var score = new double[p];
                for (int i = 0; i < n; i++)
                {
                    double eta = Eta(b, i), mu = Mean(eta), f = Density(eta), v = mu * (1 - mu);
                    double w = f * f / v, u = ((y[i] ? 1 : 0) - mu) * f / v;
                    for (int j = 0; j < p; j++)
                    {
                        score[j] += x[i, j] * u;
                        for (int k = 0; k < p; k++)
                            info[j, k] += x[i, j] * w * x[i, k];
                    }
                }
                double[,] inverse = InvertSymmetric(info);
                var step = new double[p];
                for (int j = 0; j < p; j++)
                    for (int k = 0; k < p; k++)
                        step[j] += inverse[j, k] * score[k];
                double[] next = null;
                double nextLL = double.NegativeInfinity;
                for (double scale = 1; scale > 1e-6; scale /= 2)
                {
                    next = new double[p];
                    for (int j = 0; j < p; j++)
                        next[j] = b[j] + scale * step[j];
                    nextLL = LogLikelihoodAt(next);
                    if (nextLL >= ll - 1e-12 * Math.Abs(ll))
                        break;
                }
                double change = 0;
                for (int j = 0; j < p; j++)
                    change = Math.Max(change, Math.Abs(next[j] - b[j]) / (Math.Abs(b[j]) + 1));
                converged = change < 1e-9 && Math.Abs(nextLL - ll) < 1e-10 * (Math.Abs(ll) + 1);
                b = next;
                ll = nextLL;
            }
            // Estimates that keep growing: a combination of the predictors separates the events from
            // the non-events, and the maximum-likelihood estimates do not exist.
            if (!converged)
                throw new ArgumentException("The predictors separate the two responses of Y (complete or quasi-complete separation): the maximum-likelihood estimates do not exist.");
            Coefficients = b;
            LogLikelihood = ll;

            var information = new double[p, p];
            for (int i = 0; i < n; i++)
            {
                double eta = Eta(b, i), mu = Mean(eta), f = Density(eta);
                double w = f * f / (mu * (1 - mu));
                for (int j = 0; j < p; j++)
                    for (int k = 0; k < p; k++)
                        information[j, k] += x[i, j] * w * x[i, k];
            }
            CovarianceMatrix = InvertSymmetric(information);
        }

        public Links Link { get; private set; }
        public bool HasConstant { get; private set; }
        public LinearFit.ModelTerms Model { get; private set; }
        public int N { get; private set; }
        public int P { get; private set; }
        public int NEvent { get; private set; }
        public double[,] X { get; private set; }
        public bool[] Y { get; private set; }
        public double[] Coefficients { get; private set; }
        public double[,] CovarianceMatrix { get; private set; }

        /// <summary>
        /// The maximised log-likelihood, Σ y ln μ + (1 - y) ln(1 - μ).
        /// </summary>
        public double LogLikelihood { get; private set; }

        /// <summary>
        /// The log-likelihood of the model with the constant term alone (μ = the proportion of
        /// events), or of β = 0 (μ = 1/2) without a constant term.
        /// </summary>
        public double NullLogLikelihood { get; private set; }

        /// <summary>
        /// The number of parameters of the null model.
        /// </summary>
        public int NullDF { get { return HasConstant ? 1 : 0; } }

        private double Eta(double[] b, int i)
        {
            double eta = 0;
            for (int j = 0; j < P; j++)
                eta += X[i, j] * b[j];
            return eta;
        }

        /// <summary>
        /// P(event) at the linear predictor η: 1/(1 + e^-η) or Φ(η), kept inside (0, 1).
        /// </summary>
        public double Mean(double eta)
        {
            double mu = Link == Links.Logit ? 1 / (1 + Math.Exp(-eta)) : NormalDistribution.Standard.CDF(eta);
            return Math.Min(Math.Max(mu, 1e-15), 1 - 1e-15);
        }

        /// <summary>
        /// The linear predictor at probability π: ln(π/(1 - π)) or Φ⁻¹(π).
        /// </summary>
        public double LinkFn(double probability)
        {
            return Link == Links.Logit ? Math.Log(probability / (1 - probability)) : NormalDistribution.Standard.InverseCDF(probability);
        }

        private double Density(double eta)
        {
            if (Link == Links.Probit)
                return Math.Max(NormalDistribution.Standard.PDF(eta), 1e-300);
            double mu = Mean(eta);
            return mu * (1 - mu);
        }

        private double LogLikelihoodAt(double[] b)
        {
            double ll = 0;
            for (int i = 0; i < N; i++)
            {
                double mu = Mean(Eta(b, i));
                ll += Y[i] ? Math.Log(mu) : Math.Log(1 - mu);
            }
            return ll;
        }

        public double SE(int j)
        {
            return Math.Sqrt(CovarianceMatrix[j, j]);
        }

        /// <summary>
        /// The estimate with its Wald interval b ± z(1-α/2) SE.
        /// </summary>
        public Estimator Estimate(int j, ConfidenceLevel level)
        {
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2), se = SE(j);
            return new Estimator(Coefficients[j], new ConfidenceInterval(level, new Interval(Coefficients[j] - z * se, Coefficients[j] + z * se)));
        }

        /// <summary>
        /// Wald's Z = b / SE(b) against β = 0.
        /// </summary>
        public ZTest Test(int j, H1 h1)
        {
            return new ZTest(Coefficients[j] / SE(j), h1);
        }

        /// <summary>
        /// The columns other than the constant term (those the model's tests are about).
        /// </summary>
        public int[] NonConstantColumns
        {
            get
            {
                var columns = new int[P - NullDF];
                for (int j = 0; j < columns.Length; j++)
                    columns[j] = j + NullDF;
                return columns;
            }
        }

        /// <summary>
        /// The whole model's likelihood-ratio test, X² = 2(logL - logL0) on p - 1 (p) DF.
        /// </summary>
        public X2Test LikelihoodRatioTest
        {
            get { return new X2Test(Math.Max(0, 2 * (LogLikelihood - NullLogLikelihood)), P - NullDF, H1.OneTailedGreaterThan); }
        }

        /// <summary>
        /// Wald's X² = b_s' [Cov(b)_ss]⁻¹ b_s of the columns s, on |s| DF (β_s = 0).
        /// </summary>
        public X2Test WaldTest(int[] columns)
        {
            return new X2Test(QuadraticForm(Coefficients, CovarianceMatrix, columns), columns.Length, H1.OneTailedGreaterThan);
        }

        /// <summary>
        /// The fit without the given columns (for a term's likelihood-ratio test); null when nothing
        /// would be left.
        /// </summary>
        public LogisticFit Without(int[] columns)
        {
            if (P - columns.Length <= 0)
                return null;
            string[] names;
            double[,] x = WithoutColumns(X, Model.PredictorNames, columns, out names);
            return new LogisticFit(x, Y, names, HasConstant && Array.IndexOf(columns, 0) < 0, Link);
        }

        /// <summary>
        /// The design x without the given columns, with the names of the columns left.
        /// </summary>
        internal static double[,] WithoutColumns(double[,] x, string[] names, int[] columns, out string[] kept)
        {
            int n = x.GetLength(0), p = x.GetLength(1);
            var reduced = new double[n, p - columns.Length];
            kept = new string[p - columns.Length];
            for (int j = 0, c = 0; j < p; j++)
            {
                if (Array.IndexOf(columns, j) >= 0)
                    continue;
                kept[c] = names[j];
                for (int i = 0; i < n; i++)
                    reduced[i, c] = x[i, j];
                c++;
            }
            return reduced;
        }

        /// <summary>
        /// The odds ratio e^(b u) for u units of column j, with its Wald interval e^((b ± z SE) u).
        /// </summary>
        public OddsRatioEstimator OddsRatio(int j, double unit, ConfidenceLevel level)
        {
            return new OddsRatioEstimator(Coefficients[j] * unit, SE(j) * Math.Abs(unit), level);
        }

        /// <summary>
        /// The X at which P(event) = π in the fit on one X, x = (g(π) - b0)/b1 (the constant term
        /// first), with its delta-method SE and Fieller's interval: the x where
        /// (b0 + b1 x - g(π))² = z² Var(b0 + b1 x); NaN limits where that interval is unbounded.
        /// </summary>
        public InversePrediction Inverse(double probability, ConfidenceLevel level)
        {
            if (!HasConstant || P != 2)
                throw new InvalidOperationException("Inverse prediction needs the fit on one X with a constant term.");
            double g = LinkFn(probability), b0 = Coefficients[0], b1 = Coefficients[1];
            double v00 = CovarianceMatrix[0, 0], v01 = CovarianceMatrix[0, 1], v11 = CovarianceMatrix[1, 1];
            double x = (g - b0) / b1;
            double se = Math.Sqrt(v00 + 2 * x * v01 + x * x * v11) / Math.Abs(b1);
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2), z2 = z * z;
            double a = b1 * b1 - z2 * v11, hb = (b0 - g) * b1 - z2 * v01, c = (b0 - g) * (b0 - g) - z2 * v00;
            double lower = double.NaN, upper = double.NaN;
            double discriminant = hb * hb - a * c;
            if (a > 0 && discriminant >= 0)
            {
                lower = (-hb - Math.Sqrt(discriminant)) / a;
                upper = (-hb + Math.Sqrt(discriminant)) / a;
            }
            return new InversePrediction(x, se, new ConfidenceInterval(level, new Interval(lower, upper)));
        }

        public class InversePrediction
        {
            internal InversePrediction(double x, double se, ConfidenceInterval ci)
            {
                X = x;
                SE = se;
                CI = ci;
            }

            public double X { get; private set; }
            public double SE { get; private set; }
            public ConfidenceInterval CI { get; private set; }
        }

        internal static double QuadraticForm(double[] b, double[,] covariance, int[] columns)
        {
            int q = columns.Length;
            var sub = new double[q, q];
            for (int j = 0; j < q; j++)
                for (int k = 0; k < q; k++)
                    sub[j, k] = covariance[columns[j], columns[k]];
            double[,] inverse = InvertSymmetric(sub);
            double x2 = 0;
            for (int j = 0; j < q; j++)
                for (int k = 0; k < q; k++)
                    x2 += b[columns[j]] * inverse[j, k] * b[columns[k]];
            return x2;
        }

        /// <summary>
        /// The inverse of a symmetric positive definite matrix by its Cholesky factor A = LL' (010's
        /// CholeskyFactorization); a pivot negligible beside the largest diagonal is a dependent column.
        /// </summary>
        internal static double[,] InvertSymmetric(double[,] a)
        {
            int p = a.GetLength(0);
            var inverse = new double[p, p];
            if (p == 0)
                return inverse;
            var cholesky = new IxmeRa.Stdlib.Numerical.CholeskyFactorization(new IxmeRa.Core.LinearAlgebra.Matrix(a));
            double dmax = 0;
            for (int j = 0; j < p; j++)
                dmax = Math.Max(dmax, Math.Abs(a[j, j]));
            for (int j = 0; j < p; j++)
                if (cholesky.SingularColumn != 0 || !(cholesky.A[j, j] * cholesky.A[j, j] > 1e-12 * dmax))
                    throw new ArgumentException("The predictors are linearly dependent (a column of the model is a combination of the others).");
            IxmeRa.Core.LinearAlgebra.Matrix li = cholesky.Inverse();
            for (int i = 0; i < p; i++)
                for (int j = 0; j < p; j++)
                    inverse[i, j] = li[i, j];
            return inverse;
        }

        /// <summary>
        /// An odds ratio e^β with its Wald interval e^(β ± z(1-α/2) SE(β)).
        /// </summary>
        public class OddsRatioEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
            public OddsRatioEstimator(double logOddsRatio, double se, ConfidenceLevel level)
            {
                double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2);
                Estimate = Math.Exp(logOddsRatio);
                SE = se;
                CI = new ConfidenceInterval(level, new Interval(Math.Exp(logOddsRatio - z * se), Math.Exp(logOddsRatio + z * se)));
            }

            /// <summary>
            /// The SE of the log odds ratio.
            /// </summary>
            public double SE { get; private set; }
        }
    }
}
