using System;
using IxmeRa.Statistics.FitModel;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The least-squares fit. Expected values are hand computations (numpy/scipy) of the textbook
    /// formulas on x = 1..5, y = 2, 4, 5, 4, 5 (b = 2.2 + 0.6x, SSE 2.4, SST 6).
    /// </summary>
    public class FitModelTests
    {
        static readonly double[] Y = { 2, 4, 5, 4, 5 };

        /// <summary>
        /// Rows are for x = 1..5. Column 0 is 1 when there is a constant, followed by x¹..x^degree.
        /// For example, with no constant and degree 2, the row for x = 3 is [3, 9].
        /// </summary>
        static double[,] Design(bool constant, int degree)
        {
            int k = constant ? 1 : 0;
            var x = new double[5, degree + k];
            for (int i = 0; i < 5; i++)
            {
                if (constant)
                    x[i, 0] = 1;
                for (int d = 1; d <= degree; d++)
                    x[i, k + d - 1] = Math.Pow(i + 1, d);
            }
            return x;
        }

        [Fact]
        public void LineFitHasTheTextbookEstimatesTestsAndSummary()
        {
            var fit = new LinearFit(Design(true, 1), Y, new[] { "Intercept", "x" }, true);
            Assert.Equal(new[] { 2.2, 0.6 }, fit.Coefficients, new Tolerance());
            // With MSE = 2.4/3 = 0.8 and Sxx = 10, SE(b1) = √(0.8/10) = 0.28284.
            Assert.Equal(0.28284271, fit.SE(1), 7);
            Assert.Equal(2.12132034, fit.Test(1).t, 7);
            Assert.Equal(0.12402706, fit.Test(1).p.p, 7);
            var ci = fit.Estimate(1, 0.95).CI.Limits;
            // 3.18244631 is the t quantile at 0.975 on 3 degrees of freedom.
            Assert.Equal(0.6 - 3.18244631 * 0.28284271, ci.Lower, 6);
            Assert.Equal(0.6, fit.R2, 12);
            // Adjusted R² = 1 − (1 − R²)(n − 1)/(n − p) = 1 − 0.4·4/3.
            Assert.Equal(1 - 0.4 * 4 / 3, fit.AdjustedR2, 12);
            Assert.Equal(Math.Sqrt(0.8), fit.RMSE, 12);
            Assert.Equal(2.33015412, fit.AIC, 7);
            Assert.Equal(1.15846786, fit.BIC, 7);
            // F = (6 − 2.4)/0.8 = 4.5, which is t² = 2.1213², so it has the same p as the slope's
            // t test.
            Assert.Equal(4.5, fit.ModelTest.F, 10);
            Assert.Equal(0.12402706, fit.ModelTest.p.p, 7);
            Assert.Equal(2.01666667, fit.DurbinWatson, 7);
            Assert.Equal(1, fit.VIF(1), 12);
        }

        /// <summary>
        /// Weights 1, 2, 1, 2, 1 (numpy: b = (X'WX)⁻¹X'Wy = 2.5 + 0.5x, Σw e² 3, weighted R² 0.5,
        /// SE(b1) 0.288675, leverage of x = 3 1/7).
        /// </summary>
        [Fact]
        public void WeightedFitSolvesTheWeightedNormalEquations()
        {
            var fit = new LinearFit(Design(true, 1), Y, new[] { "Intercept", "x" }, true, new double[] { 1, 2, 1, 2, 1 });
            Assert.Equal(new[] { 2.5, 0.5 }, fit.Coefficients, new Tolerance(1e-12));
            Assert.Equal(3, fit.SSE, 12);
            Assert.Equal(0.5, fit.R2, 12);
            Assert.Equal(0.28867513, fit.SE(1), 7);
            // Index 2 is the third row, x = 3.
            Assert.Equal(1 / 7.0, fit.Leverage[2], 12);
        }

        [Fact]
        public void WithoutConstantR2IsAboutZero()
        {
            var fit = new LinearFit(Design(false, 2), Y, new[] { "x", "x^2" }, false);
            Assert.Equal(new[] { 2.45776398, -0.30745342 }, fit.Coefficients, new Tolerance(1e-7));
            Assert.Equal(0.9852809475660841, fit.R2, 10);
            Assert.Equal(2, fit.DFModel);
        }

        [Fact]
        public void TooFewObservationsOrDependentColumnsAreRejected()
        {
            // A constant plus x..x⁴ gives 5 columns on 5 observations, leaving no residual degrees
            // of freedom.
            Assert.Throws<ArgumentException>(() => new LinearFit(Design(true, 4), Y, new string[5], true));
            var x = Design(true, 1);
            var twice = new double[5, 3];
            for (int i = 0; i < 5; i++)
            {
                twice[i, 0] = 1;
                twice[i, 1] = x[i, 1];
                // The third column is exactly twice the second, so X'X is singular.
                twice[i, 2] = 2 * x[i, 1];
            }
            Assert.Throws<ArgumentException>(() => new LinearFit(twice, Y, new string[3], true));
        }

        /// <summary>
        /// Durbin-Watson at lags 1 and 2 on a 12-point line fit; the expected exact p-values are an
        /// independent computation (numpy eigenvalues of M(A - dI)M, scipy quad of Imhof's integral).
        /// </summary>
        [Fact]
        public void DurbinWatsonTestHasTheExactPValueOfTheFitsDesign()
        {
            double[] y = { 3.1, 3.9, 5.2, 6.1, 6.8, 8.2, 8.9, 9.7, 11.2, 11.8, 13.1, 13.9 };
            var x = new double[12, 2];
            for (int i = 0; i < 12; i++)
            {
                x[i, 0] = 1;
                x[i, 1] = i + 1;
            }
            var fit = new LinearFit(x, y, new[] { "Intercept", "x" }, true);
            var lag1 = new LinearFit.DurbinWatsonTest(fit, 1, IxmeRa.Core.Statistics.Inference.H1.OneTailedLessThan);
            Assert.Equal(3.20132935, lag1.DW, 7);
            Assert.Equal(-0.60491909, lag1.rho, 7);
            // DW = 3.2 lies above 2, and rho is negative. The less-than p is the upper complement
            // of 0.98024054.
            Assert.Equal(1 - 0.98024054, lag1.p.p, 5);
            Assert.Equal(2 * 0.39950271, new LinearFit.DurbinWatsonTest(fit, 2, IxmeRa.Core.Statistics.Inference.H1.TwoTailedNotEqual).p.p, 5);
        }

        [Fact]
        public void PureErrorIsTheSpreadWithinRepeatedPredictorValues()
        {
            var x = new double[6, 2];
            for (int i = 0; i < 6; i++)
            {
                x[i, 0] = 1;
                // Integer division gives x = 1, 1, 2, 2, 3, 3. The y pairs (1, 2), (3, 5) and (4,
                // 6) have within sums of squares 0.5 + 2 + 2 = 4.5 on 6 − 3 = 3 degrees of
                // freedom.
                x[i, 1] = 1 + i / 2;
            }
            double ss;
            int df;
            new LinearFit(x, new double[] { 1, 2, 3, 5, 4, 6 }, new[] { "Intercept", "x" }, true).PureError(out ss, out df);
            Assert.Equal(4.5, ss, 12);
            Assert.Equal(3, df);
        }

        /// <summary>
        /// Compares by absolute difference. GetHashCode is constant, so this suits element-wise
        /// Assert.Equal and not hashing.
        /// </summary>
        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            readonly double _eps;
            public Tolerance(double eps = 1e-12) { _eps = eps; }
            public bool Equals(double a, double b) { return Math.Abs(a - b) < _eps; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
