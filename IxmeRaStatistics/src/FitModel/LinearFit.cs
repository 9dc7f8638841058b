using System;
using System.Linq;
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
        public LinearFit(double[,] x, double[] y, string[] predictorNames, bool hasConstant) : this(x, y, predictorNames, hasConstant, null)
        {
        }

        /// <summary>
        /// Weighted least squares with the cases' weights w (positive; null: all 1): the fit of
        /// √w y on √w X, so b = (X'WX)⁻¹X'Wy, SSE = Σw e², SST about the weighted mean, the
        /// leverage h = w x'(X'WX)⁻¹x; Residuals stay y − ŷ, WeightedResiduals are √w e.
        /// </summary>
        public LinearFit(double[,] x, double[] y, string[] predictorNames, bool hasConstant, double[] weights)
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

            Weights = weights;
            var xw = new double[n, p];
            var yw = new double[n];
            for (int i = 0; i < n; i++)
            {
                double r = weights == null ? 1 : Math.Sqrt(weights[i]);
                yw[i] = r * y[i];
                for (int j = 0; j < p; j++)
                    xw[i, j] = r * x[i, j];
            }
            var qr = new QRHouseholderFactorization(new Matrix(xw));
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
            Matrix qty = qr.QtY(new Matrix(yw, n, 1));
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
            WeightedResiduals = new double[n];
            Leverage = new double[n];
            double yMean = 0, wSum = 0;
            for (int i = 0; i < n; i++)
            {
                yMean += W(i) * y[i];
                wSum += W(i);
            }
            yMean /= wSum;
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
                WeightedResiduals[i] = Math.Sqrt(W(i)) * Residuals[i];
                Leverage[i] = W(i) * h;
                SSE += W(i) * Residuals[i] * Residuals[i];
                SST += W(i) * (hasConstant ? (y[i] - yMean) * (y[i] - yMean) : y[i] * y[i]);
            }
            DFE = n - p;
            DFModel = hasConstant ? p - 1 : p;
            MSe = SSE / DFE;
            X = x;
        }

        public double W(int i)
        {
            return Weights == null ? 1 : Weights[i];
        }

        /// <summary>
        /// The cases' weights (null: unweighted).
        /// </summary>
        public double[] Weights { get; private set; }

        /// <summary>
        /// √w (y − ŷ): the residuals on the scale of the fit (the raw residuals when unweighted).
        /// </summary>
        public double[] WeightedResiduals { get; private set; }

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
        /// The estimate L'b of a combination L of the parameters (the fit at a design row L), with
        /// h = L'(X'X)⁻¹L: its variance is MSE·h.
        /// </summary>
        public double Predict(double[] l, out double h)
        {
            double f = 0;
            h = 0;
            for (int a = 0; a < P; a++)
            {
                f += l[a] * Coefficients[a];
                for (int b = 0; b < P; b++)
                    h += l[a] * XtXInverse[a, b] * l[b];
            }
            return f;
        }

        /// <summary>
        /// Case i's standardized residual r = e / (s√(1 − h)) (e the weighted residual), its
        /// studentized (deleted) residual r√((n − p − 1)/(n − p − r²)) and Cook's D r²h/(p(1 − h))
        /// (Belsley, Kuh and Welsch, Regression Diagnostics, 1980; Cook 1977).
        /// </summary>
        public double StandardizedResidual(int i)
        {
            return WeightedResiduals[i] / Math.Sqrt(MSe * (1 - Leverage[i]));
        }

        public double StudentizedResidual(int i)
        {
            double r = StandardizedResidual(i);
            return r * Math.Sqrt((DFE - 1) / (DFE - r * r));
        }

        public double CooksD(int i)
        {
            double r = StandardizedResidual(i);
            return r * r * Leverage[i] / (P * (1 - Leverage[i]));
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
        /// The pure-error SS and its degrees of freedom: the cases grouped by their rows of the
        /// design (the same value of every predictor), SS = Σ over the groups of Σ(y - ȳ_group)²,
        /// DF = n - the number of groups.
        /// </summary>
        public void PureError(out double ss, out int df)
        {
            var groups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>>();
            for (int i = 0; i < N; i++)
            {
                var key = new System.Text.StringBuilder();
                for (int j = 0; j < P; j++)
                    key.Append(X[i, j].ToString("R", System.Globalization.CultureInfo.InvariantCulture)).Append(';');
                System.Collections.Generic.List<int> ys;
                if (!groups.TryGetValue(key.ToString(), out ys))
                    groups.Add(key.ToString(), ys = new System.Collections.Generic.List<int>());
                ys.Add(i);
            }
            ss = 0;
            foreach (var ys in groups.Values)
            {
                double m = 0, w = 0;
                foreach (int i in ys)
                {
                    m += W(i) * Y[i];
                    w += W(i);
                }
                m /= w;
                foreach (int i in ys)
                    ss += W(i) * (Y[i] - m) * (Y[i] - m);
            }
            df = N - groups.Count;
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

        /// <summary>
        /// The Durbin-Watson test of the residuals' autocorrelation at lag k: d = Σ(e_t − e_(t−k))²
        /// / Σe², r = Σe_t e_(t−k) / Σe² (Durbin and Watson 1950, 1971; the lag-k form of
        /// Vinod 1973). The p-value is exact for the fit's design under normal errors: with M = I −
        /// X(X'X)⁻¹X' and A_k the matrix of the numerator, P(d ≤ d_obs) = P(Σλ_i z_i² ≤ 0), λ the
        /// eigenvalues of M(A_k − d_obs I)M, computed by Imhof's (1961) integral. H1 ρ &gt; 0 takes
        /// P(d ≤ d_obs), ρ &lt; 0 P(d ≥ d_obs), ρ ≠ 0 twice the smaller.
        /// </summary>
        public class DurbinWatsonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
        {
            public DurbinWatsonTest(LinearFit fit, int lag, H1 hypothesis)
            {
                int n = fit.N;
                if (lag < 1 || lag >= n)
                    throw new ArgumentException(string.Format("The lag must be from 1 to {0}.", n - 1));
                Lag = lag;
                double num = 0, cross = 0;
                for (int t = lag; t < n; t++)
                {
                    double d = fit.WeightedResiduals[t] - fit.WeightedResiduals[t - lag];
                    num += d * d;
                    cross += fit.WeightedResiduals[t] * fit.WeightedResiduals[t - lag];
                }
                DW = num / fit.SSE;
                rho = cross / fit.SSE;
                double lower = LowerTail(fit, lag, DW);
                p = hypothesis == H1.OneTailedGreaterThan ? lower : hypothesis == H1.OneTailedLessThan ? 1 - lower : Math.Min(1, 2 * Math.Min(lower, 1 - lower));
            }

            public int Lag { get; private set; }
            public double DW { get; private set; }
            public double rho { get; private set; }

            private static double LowerTail(LinearFit fit, int lag, double d)
            {
                int n = fit.N, p = fit.P;
                // M = I − W^½X(X'WX)⁻¹X'W^½.
                var m = new Matrix(n, n);
                for (int i = 0; i < n; i++)
                    for (int j = 0; j < n; j++)
                    {
                        double h = 0;
                        for (int a = 0; a < p; a++)
                            for (int b = 0; b < p; b++)
                                h += fit.X[i, a] * fit.XtXInverse[a, b] * fit.X[j, b];
                        m[i, j] = (i == j ? 1 : 0) - h * Math.Sqrt(fit.W(i) * fit.W(j));
                    }
                // B = A_k − d I, then M B M.
                var shifted = new Matrix(n, n);
                for (int i = 0; i < n; i++)
                    for (int c = 0; c < n; c++)
                        shifted[i, c] = i == c ? (i >= lag ? 1 : 0) + (i < n - lag ? 1 : 0) - d : Math.Abs(i - c) == lag ? -1 : 0;
                var lambda = new System.Collections.Generic.List<double>();
                var eigen = new Eigen(m * (shifted * m));
                for (int i = 0; i < eigen.M; i++)
                    if (Math.Abs(eigen.Values[i]) > 1e-9)
                        lambda.Add(eigen.Values[i]);
                return Imhof(lambda);
            }

            /// <summary>
            /// P(Σλ_i z_i² &lt; 0) = 1/2 − (1/π)∫₀^∞ sin θ(u) / (u ρ(u)) du, θ(u) = ½Σarctan(λ_i u),
            /// ρ(u) = Π(1 + λ_i²u²)^(1/4) (Imhof 1961), by Simpson's rule on u = t/(1 − t).
            /// </summary>
            private static double Imhof(System.Collections.Generic.List<double> lambda)
            {
                if (lambda.Count == 0)
                    return double.NaN;
                Func<double, double> f = u =>
                {
                    if (u == 0)
                        return 0.5 * Enumerable.Sum(lambda);
                    double theta = 0, logRho = 0;
                    foreach (double l in lambda)
                    {
                        theta += 0.5 * Math.Atan(l * u);
                        logRho += 0.25 * Math.Log(1 + l * l * u * u);
                    }
                    return Math.Sin(theta) / (u * Math.Exp(logRho));
                };
                const int steps = 20000;
                double sum = 0, h = 1.0 / steps;
                for (int i = 0; i <= steps; i++)
                {
                    double t = i == steps ? 1 - 1e-9 : i * h, u = t / (1 - t);
                    double g = f(u) / ((1 - t) * (1 - t));
                    sum += g * (i == 0 || i == steps ? 1 : i % 2 == 1 ? 4 : 2);
                }
                double integral = sum * h / 3;
                return Math.Max(0, Math.Min(1, 0.5 - integral / Math.PI));
            }
        }

        public class YPrediction
        {
            public enum ConfidenceIntervalMethod
            {
                StudentsT,
                WorkingHotelling,
                StudentT = StudentsT,
                ScheffeF = WorkingHotelling,
                Individual = StudentsT,
                StudentsTIndividual = StudentsT,
                Simultaneous = WorkingHotelling,
                WorkingHotellingSimultaneous = WorkingHotelling,
            }
        }
    }
}
