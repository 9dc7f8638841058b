using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.FitModel
{
    /// <summary>
    /// Ordinary least-squares fit of y on the columns of a design matrix (the predictors, the
    /// constant term first when there is one), by the Householder QR decomposition X = QR:
    /// b = R⁻¹Q'y, Cov(b) = s²(X'X)⁻¹ = s²R⁻¹R⁻ᵀ, s² = SSE / (n - p). The summary of fit follows
    /// the usual definitions: R² = 1 - SSE/SST (SST about the mean with a constant term, about 0
    /// without), adjusted R² = 1 - (1 - R²)(n - d)/(n - p) (d = 1 with a constant term), RMSE = s;
    /// AIC = n ln(SSE/n) + 2(p + 1), AICc = AIC + 2(p + 1)(p + 2)/(n - p - 2),
    /// BIC = n ln(SSE/n) + (p + 1) ln n (the normal log-likelihood up to its constant; p + 1
    /// parameters with σ²).
    /// </summary>
    public class LinearFit
    {
        public LinearFit(double[,] x, double[] y, string[] predictorNames, bool hasConstant)
        {
            int n = y.Length, p = x.GetLength(1);
            if (x.GetLength(0) != n)
                throw new ArgumentException("The predictors and the response have different numbers of observations.");
            if (n <= p)
                throw new ArgumentException(string.Format("The fit needs more observations ({0}) than parameters ({1}).", n, p));
            HasConstant = hasConstant;
            Model = new ModelTerms(predictorNames);
            N = n;
            P = p;
            Y = y;

            var qr = new QRHouseholderFactorization(new Matrix(x));
            if (qr.SingularColumn != 0 || qr.R == null)
                throw new ArgumentException("The predictors are linearly dependent (a column of the model is a combination of the others).");
            // A diagonal element of R negligible beside the largest is a column (numerically) in
            // the span of the ones before it.
            double rmax = 0;
            for (int j = 0; j < p; j++)
                rmax = Math.Max(rmax, Math.Abs(qr.R[j, j]));
            for (int j = 0; j < p; j++)
                if (Math.Abs(qr.R[j, j]) <= 1e-10 * rmax)
                    throw new ArgumentException("The predictors are linearly dependent (a column of the model is a combination of the others).");
            Matrix rinv = qr.Rinv;
            Matrix qty = qr.QtY(new Matrix(y, n, 1));
            Coefficients = new double[p];
            for (int i = 0; i < p; i++)
                for (int j = i; j < p; j++)
                    Coefficients[i] += rinv[i, j] * qty[j, 0];
            XtXInverse = new double[p, p];
            for (int i = 0; i < p; i++)
                for (int j = 0; j < p; j++)
                    for (int k = Math.Max(i, j); k < p; k++)
                        XtXInverse[i, j] += rinv[i, k] * rinv[j, k];

            Predicted = new double[n];
            Residuals = new double[n];
            Leverage = new double[n];
            double yMean = 0;
            for (int i = 0; i < n; i++)
                yMean += y[i] / n;
            YMean = yMean;
            for (int i = 0; i < n; i++)
            {
                double f = 0, h = 0;
                for (int j = 0; j < p; j++)
                {
                    f += x[i, j] * Coefficients[j];
                    for (int k = 0; k < p; k++)
                        h += x[i, j] * XtXInverse[j, k] * x[i, k];
                }
                Predicted[i] = f;
                Residuals[i] = y[i] - f;
                Leverage[i] = h;
                SSE += Residuals[i] * Residuals[i];
                SST += hasConstant ? (y[i] - yMean) * (y[i] - yMean) : y[i] * y[i];
            }
            DFE = n - p;
            DFModel = hasConstant ? p - 1 : p;
            MSe = SSE / DFE;
            X = x;
        }

        public bool HasConstant { get; private set; }
        public ModelTerms Model { get; private set; }
        public int N { get; private set; }
        public int P { get; private set; }
        public double[] Y { get; private set; }
        public double[,] X { get; private set; }
        public double YMean { get; private set; }
        public double[] Coefficients { get; private set; }
        public double[,] XtXInverse { get; private set; }
        public double[] Predicted { get; private set; }
        public double[] Residuals { get; private set; }
        public double[] Leverage { get; private set; }
        public double SSE { get; private set; }
        public double SST { get; private set; }
        public double SSModel { get { return SST - SSE; } }
        public int DFE { get; private set; }
        public int DFModel { get; private set; }
        public double MSe { get; private set; }

        /// <summary>
        /// The report's "LinearFit.Fit.N": the fit itself.
        /// </summary>
        public LinearFit Fit { get { return this; } }

        public double RMSE { get { return Math.Sqrt(MSe); } }
        public double R2 { get { return 1 - SSE / SST; } }
        public double AdjustedR2 { get { return 1 - (1 - R2) * (N - (HasConstant ? 1 : 0)) / DFE; } }
        private double LogTerm { get { return N * Math.Log(SSE / N); } }
        public double AIC { get { return LogTerm + 2.0 * (P + 1); } }
        public double AICc { get { return N - P - 2 > 0 ? AIC + 2.0 * (P + 1) * (P + 2) / (N - P - 2) : double.NaN; } }
        public double BIC { get { return LogTerm + (P + 1) * Math.Log(N); } }

        /// <summary>
        /// The SD of design column j (of y for j = -1).
        /// </summary>
        public double ColumnSD(int j)
        {
            double m = 0, ss = 0;
            for (int i = 0; i < N; i++)
                m += (j < 0 ? Y[i] : X[i, j]) / N;
            for (int i = 0; i < N; i++)
            {
                double d = (j < 0 ? Y[i] : X[i, j]) - m;
                ss += d * d;
            }
            return Math.Sqrt(ss / (N - 1));
        }

        /// <summary>
        /// Variance inflation factor of column j: 1 / (1 - R²_j), R²_j of column j regressed on the
        /// other columns (they include the constant term when the model has one).
        /// </summary>
        public double VIF(int j)
        {
            if (P - (HasConstant ? 1 : 0) < 2)
                return 1;
            var others = new double[N, P - 1];
            var names = new string[P - 1];
            var column = new double[N];
            for (int i = 0; i < N; i++)
            {
                column[i] = X[i, j];
                for (int k = 0, c = 0; k < P; k++)
                    if (k != j)
                        others[i, c++] = X[i, k];
            }
            return 1 / (1 - new LinearFit(others, column, names, HasConstant).R2);
        }

        public double SE(int j)
        {
            return Math.Sqrt(MSe * XtXInverse[j, j]);
        }

        /// <summary>
        /// The estimate of the j-th coefficient with its Student t interval b ± t(1-α/2, n-p) SE.
        /// </summary>
        public Estimator Estimate(int j, ConfidenceLevel level)
        {
            double se = SE(j);
            double t = new TDistribution(DFE).InverseCDF(1 - (1 - level.Level) / 2);
            return new Estimator(Coefficients[j], new ConfidenceInterval(level, new Interval(Coefficients[j] - t * se, Coefficients[j] + t * se)));
        }

        /// <summary>
        /// t = b / SE(b) on n - p degrees of freedom against β = 0.
        /// </summary>
        public TTest Test(int j)
        {
            return new TTest(Coefficients[j], SE(j), DFE, H1.TwoTailedNotEqual, 0);
        }

        /// <summary>
        /// The whole-model F test: F = (SSModel / DFModel) / MSE, upper tail.
        /// </summary>
        public FTest ModelTest
        {
            get { return new FTest(SSModel / DFModel / MSe, DFModel, DFE, H1.OneTailedGreaterThan); }
        }

        public double[,] CovarianceMatrix
        {
            get
            {
                var c = new double[P, P];
                for (int i = 0; i < P; i++)
                    for (int j = 0; j < P; j++)
                        c[i, j] = MSe * XtXInverse[i, j];
                return c;
            }
        }

        public double[,] CorrelationMatrix
        {
            get
            {
                var c = new double[P, P];
                for (int i = 0; i < P; i++)
                    for (int j = 0; j < P; j++)
                        c[i, j] = XtXInverse[i, j] / Math.Sqrt(XtXInverse[i, i] * XtXInverse[j, j]);
                return c;
            }
        }

        /// <summary>
        /// Durbin-Watson statistic d = Σ(e_i - e_(i-1))² / Σe_i² of the residuals in case order.
        /// </summary>
        public double DurbinWatson
        {
            get
            {
                double num = 0;
                for (int i = 1; i < N; i++)
                    num += (Residuals[i] - Residuals[i - 1]) * (Residuals[i] - Residuals[i - 1]);
                return num / SSE;
            }
        }

        /// <summary>
        /// The names of the model's parameters (the report's levels of the estimates' matrices).
        /// </summary>
        public class ModelTerms
        {
            public ModelTerms(string[] names)
            {
                PredictorNames = names;
            }

            public string[] PredictorNames { get; private set; }
        }

        public class DurbinWatsonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
        {
        }

        public class YPrediction
        {
            public enum ConfidenceIntervalMethod
            {
                StudentsT,
                WorkingHotelling,
                Individual = StudentsT,
                StudentsTIndividual = StudentsT,
                Simultaneous = WorkingHotelling,
                WorkingHotellingSimultaneous = WorkingHotelling,
            }
        }
    }
}
