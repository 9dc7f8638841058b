/*
 * Fits polynomials of the results, or of the level means, on the levels' assigned values and picks
 * a nonlinear fit according to the fit type. Compute gathers the levels that have an assigned
 * value and at least one result, builds the linear fit and, when the data allow, the 2nd and 3rd
 * order fits, then selects FitP. FitP, Linear and Fits all read that one Fitted result through
 * Cached. Each PolynomialFit builds a power design matrix, hands it to FitModel's LinearFit and
 * wraps each coefficient as a Parameter, adding a LackOfFitANOVA when both pure error and
 * lack-of-fit degrees of freedom exist. The linearity task reads the same Fitted result.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
            [IxmeRa.Stdlib.Persistence.PersistMember("FitType")]
            private FitTypes _fitType;
            public FitTypes FitType { get { return _fitType; } set { SetOption(ref _fitType, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Weight")]
            private Weights _weight;
            public Weights Weight { get { return _weight; } set { SetOption(ref _weight, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("XData")]
            private XDataPoints _xData;
            public XDataPoints XData { get { return _xData; } set { SetOption(ref _xData, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("YData")]
            private YDataPoints _yData;
            public YDataPoints YData { get { return _yData; } set { SetOption(ref _yData, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SignificanceLevel")]
            private IxmeRa.Core.Statistics.Inference.Probability _significanceLevel = 0.05;
            public IxmeRa.Core.Statistics.Inference.Probability SignificanceLevel { get { return _significanceLevel; } set { SetOption(ref _significanceLevel, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("SubIntervals")]
            private int _subIntervals = 1;
            public int SubIntervals { get { return _subIntervals; } set { SetOption(ref _subIntervals, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("Order")]
            private int _order = 2;
            /// <summary>
            /// Read only by the Polynomial fit type; a value other than 2 or 3 leaves no nonlinear
            /// fit.
            /// </summary>
            public int Order { get { return _order; } set { SetOption(ref _order, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ForceThroughOrigin")]
            private bool _forceThroughOrigin;
            public bool ForceThroughOrigin { get { return _forceThroughOrigin; } set { SetOption(ref _forceThroughOrigin, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowLackOfFitANOVA")]
            private bool _showLackOfFitANOVA;
            public bool ShowLackOfFitANOVA { get { return _showLackOfFitANOVA; } set { SetOption(ref _showLackOfFitANOVA, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowParameterEstimates")]
            private bool _showParameterEstimates = true;
            public bool ShowParameterEstimates { get { return _showParameterEstimates; } set { SetOption(ref _showParameterEstimates, value); } }

        /// <summary>
        /// The level means' (or the results') polynomial fits on the levels' assigned values: the
        /// linear fit, and FitP, the nonlinear one the fit type chooses (null: none). Polynomial: the
        /// given Order; BestPolynomial (CLSI EP06-A): of the 2nd and 3rd order fits whose highest
        /// coefficient differs from 0 (t test at SignificanceLevel), the one with the smaller RMSE;
        /// StepwiseForwardLoF: the first of the linear, 2nd and 3rd order fits without significant
        /// lack of fit (F test against the pure error), null when that is the linear one or none.
        /// Other fit types are taken as Linear (no nonlinear fit).
        /// </summary>
        public PolynomialFit FitP { get { return Compute().FitP; } }

        public PolynomialFit Linear { get { return Compute().Linear; } }

        /// <summary>
        /// Linear comes first, then FitP when one is chosen; Linear is null when Compute had too
        /// few points, so the list can then hold a single null.
        /// </summary>
        public List<PolynomialFit> Fits
        {
            get
            {
                Fitted f = Compute();
                var fits = new List<PolynomialFit> { f.Linear };
                if (f.FitP != null)
                    fits.Add(f.FitP);
                return fits;
            }
        }

        /// <summary>
        /// Depends only on YData.
        /// </summary>
        public string WeightText { get { return YData == YDataPoints.Mean ? "Unweighted, level means" : "Unweighted, individual results"; } }

        /// <summary>
        /// Result of Compute: Linear and FitP stay null when the data are too few, while Levels
        /// still lists every level that passed the filter.
        /// </summary>
        internal class Fitted
        {
            public PolynomialFit Linear, FitP;
            public List<MeasurementData> Levels;
        }

        internal Fitted Compute()
        {
            return Cached(() =>
            {
                var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                // Levels without an assigned value or without results are dropped here, so they
                // enter neither the fits nor the linearity estimates.
                var f = new Fitted { Levels = MeasurementData.Levels(c).FindAll(l => !double.IsNaN(l.AssignedValue) && l.Y.Count > 0) };
                var x = new List<double>();
                var y = new List<double>();
                foreach (MeasurementData level in f.Levels)
                {
                    // Level-means mode gives one point per level; otherwise each result becomes
                    // its own point at its level's assigned value, which repeats x values and
                    // gives the fits pure error.
                    if (YData == YDataPoints.Mean)
                    {
                        x.Add(level.AssignedValue);
                        y.Add(level.Mean);
                    }
                    else
                        foreach (double v in level.Y)
                        {
                            x.Add(level.AssignedValue);
                            y.Add(v);
                        }
                }
                int distinct = new HashSet<double>(x).Count; // the fits need as many different assigned values as coefficients
                // At least 3 distinct assigned values and 4 points are needed; e.g. 3 levels in
                // level-means mode give 3 points and no fit at all, so that mode needs 4 levels.
                if (distinct < 3 || x.Count < 4)
                    return f;
                f.Linear = new PolynomialFit(x, y, 1, SignificanceLevel);
                var fits = new List<PolynomialFit> { f.Linear };
                // fits[0] is the linear fit, fits[1] the 2nd order and fits[2] the 3rd order, with
                // null where the points are too few; after the guard above the 2nd order fit
                // always exists, while the 3rd order one needs 4 distinct values and 5 points.
                for (int order = 2; order <= 3; order++)
                    fits.Add(distinct > order && x.Count > order + 1 ? new PolynomialFit(x, y, order, SignificanceLevel) : null);
                switch (FitType)
                {
                    case FitTypes.Polynomial:
                        // Order 2 maps to fits[1] and Order 3 to fits[2]; a 3rd order request with
                        // too little data yields null here.
                        f.FitP = Order >= 2 && Order <= 3 ? fits[Order - 1] : null;
                        break;
                    case FitTypes.StepwisePolynomial:
                        // Only the 2nd and 3rd order fits are scanned: a significant one is kept,
                        // and the other replaces it only if it is also significant and has a
                        // smaller RMSE; when neither is significant FitP stays null.
                        foreach (PolynomialFit fit in fits.GetRange(1, 2))
                            if (fit != null && fit.IsSignificant && (f.FitP == null || fit.Fit.RMSE < f.FitP.Fit.RMSE))
                                f.FitP = fit;
                        break;
                    case FitTypes.LackOfFit:
                        // A fit without a lack-of-fit ANOVA is skipped, and Find returns null when
                        // no fit qualifies, leaving FitP null.
                        PolynomialFit first = fits.Find(fit => fit != null && fit.LackOfFit != null && !fit.LackOfFit.IsSignificant);
                        // When the linear fit already shows no significant lack of fit, no
                        // nonlinear fit is chosen, which matches the Linear fit type.
                        f.FitP = first == f.Linear ? null : first;
                        break;
                }
                return f;
            });
        }

        /// <summary>
        /// A least-squares polynomial of the given order (FitModel's LinearFit on 1, x, .., x^order).
        /// </summary>
        public class PolynomialFit
        {
            public PolynomialFit(IList<double> x, IList<double> y, int order, Probability significanceLevel)
            {
                Order = order;
                // Column j holds x^j; Math.Pow(x, 0) is 1 even for x = 0, so column 0 is the
                // intercept.
                var design = new double[x.Count, order + 1];
                for (int i = 0; i < x.Count; i++)
                    for (int j = 0; j <= order; j++)
                        design[i, j] = Math.Pow(x[i], j);
                // The names cover only the non-intercept columns: x, x^2, x^3.
                var names = new string[order];
                for (int j = 1; j <= order; j++)
                    names[j - 1] = j == 1 ? "x" : "x^" + j;
                Fit = new IxmeRa.Statistics.FitModel.LinearFit(design, new List<double>(y).ToArray(), names, true);
                ParameterEstimates = new List<Parameter>();
                // Only the top coefficient of a 2nd or 3rd order fit is flagged as nonlinear; the
                // linear fit's slope is not.
                for (int j = 0; j <= order; j++)
                    ParameterEstimates.Add(new Parameter(j == 0 ? "Intercept" : "b" + j, Fit, j, order > 1 && j == order, significanceLevel));
                // For the linear fit this is the slope's test; the StepwisePolynomial selection
                // reads it on the 2nd and 3rd order fits.
                IsSignificant = ParameterEstimates[order].IsSignificant;
                double pureSS;
                int pureDF;
                // Lack of fit is the error left after the pure error, e.g. DFE 13 with pureDF 10
                // leaves 3 degrees of freedom; the ANOVA is built only when both parts are
                // positive, otherwise LackOfFit stays null.
                Fit.PureError(out pureSS, out pureDF);
                double lofDF = Fit.DFE - pureDF;
                if (pureDF > 0 && lofDF > 0)
                    LackOfFit = new LackOfFitANOVA(Fit.SSE, Fit.DFE, pureSS, pureDF, significanceLevel);
            }

            public int Order { get; private set; }
            public string ModelName { get { return Order == 1 ? "Linear" : Order == 2 ? "2nd order polynomial" : "3rd order polynomial"; } }
            public IxmeRa.Statistics.FitModel.LinearFit Fit { get; private set; }
            public PolynomialFit GoodnessOfFit { get { return this; } }
            public double RMSE { get { return Fit.RMSE; } }
            public List<Parameter> ParameterEstimates { get; private set; }
            public LackOfFitANOVA LackOfFit { get; private set; }

            /// <summary>
            /// The highest-order coefficient differs from 0.
            /// </summary>
            public bool IsSignificant { get; private set; }

            /// <summary>
            /// The fit at x and its leverage x'(X'X)⁻¹x.
            /// </summary>
            public double Predict(double x, out double leverage)
            {
                // Builds v = (1, x, .., x^Order) as in the design matrix, so f = Σ v_j b_j and
                // leverage = Σ_j Σ_k v_j (X'X)⁻¹_jk v_k; e.g. a linear fit at x = 2 uses v = (1,
                // 2).
                int p = Order + 1;
                var v = new double[p];
                for (int j = 0; j < p; j++)
                    v[j] = Math.Pow(x, j);
                double f = 0;
                leverage = 0;
                for (int j = 0; j < p; j++)
                {
                    f += v[j] * Fit.Coefficients[j];
                    for (int k = 0; k < p; k++)
                        leverage += v[j] * Fit.XtXInverse[j, k] * v[k];
                }
                return f;
            }
        }

        public class Parameter
        {
            public Parameter(string name, IxmeRa.Statistics.FitModel.LinearFit fit, int j, bool nonlinear, Probability significanceLevel)
            {
                Name = name;
                Beta = new BetaValue { Estimate = fit.Coefficients[j], SE = fit.SE(j) };
                Test = fit.Test(j);
                DF = fit.DFE;
                NonlinearParameter = nonlinear;
                SignificanceLevel = significanceLevel;
                // Significant only when the coefficient's t test p value is strictly below the
                // given significance level.
                IsSignificant = Test.p.p < significanceLevel;
            }

            public string Name { get; private set; }
            public BetaValue Beta { get; private set; }
            public TTest Test { get; private set; }
            public double DF { get; private set; }
            public bool NonlinearParameter { get; private set; }
            public Probability SignificanceLevel { get; private set; }
            public bool IsSignificant { get; private set; }

            public class BetaValue
            {
                public double Estimate { get; internal set; }
                public double SE { get; internal set; }
            }
        }

        /// <summary>
        /// Lack of fit: the model's error split into pure error (within the levels) and the rest,
        /// F = MS(lack of fit)/MS(pure error).
        /// </summary>
        public class LackOfFitANOVA
        {
            public LackOfFitANOVA(double sse, double dfe, double pureSS, double pureDF, Probability significanceLevel)
            {
                // ReducedModel holds the fitted model's whole error, FullModel the pure error and
                // Difference the gap between them, the only row that carries the F test.
                ReducedModel = new Row(sse, dfe, null);
                FullModel = new Row(pureSS, pureDF, null);
                // Lack-of-fit MS over pure-error MS on (dfe − pureDF, pureDF) degrees of freedom,
                // tested one-tailed upper; e.g. sse 30 on 13 df and pureSS 20 on 10 df give
                // (10/3)/2 ≈ 1.67 on 3 and 10.
                var test = new FTest((sse - pureSS) / (dfe - pureDF) / (pureSS / pureDF), dfe - pureDF, pureDF, H1.OneTailedGreaterThan);
                Difference = new Row(sse - pureSS, dfe - pureDF, test);
                IsSignificant = test.p.p < significanceLevel;
            }

            public Row Difference { get; private set; }
            public Row FullModel { get; private set; }
            public Row ReducedModel { get; private set; }
            public bool IsSignificant { get; private set; }

            public class Row
            {
                public Row(double ss, double df, FTest test)
                {
                    SS = ss;
                    DF = df;
                    // PolynomialFit builds this ANOVA only when pureDF and the lack-of-fit df are
                    // both positive, so MS then has a nonzero divisor.
                    MS = ss / df;
                    Test = test;
                }

                public double SS { get; private set; }
                public double DF { get; private set; }
                public double MS { get; private set; }
                public FTest Test { get; private set; }
                /// <summary>
                /// The report names the lack-of-fit row's test FTest on every row of the table.
                /// </summary>
                public FTest FTest { get { return Test; } }
            }
        }

        /// <summary>
        /// The last three members are aliases that share the values of earlier ones, so Compute
        /// handles BestPolynomial in the StepwisePolynomial case and StepwiseForwardLoF in the
        /// LackOfFit case; LinearThroughOrigin and Curvilinear have no case there and get no
        /// nonlinear fit.
        /// </summary>
        public enum FitTypes
        {
            Linear,
            Polynomial,
            LackOfFit,
            StepwisePolynomial,
            LinearThroughOrigin,
            Curvilinear,
            BestPolynomial = StepwisePolynomial,
            StepwiseForwardLoF = LackOfFit,
            LinearPassThroughOrigin = LinearThroughOrigin,
        }

        public enum Weights
        {
            Unweighted,
            Individual,
            VariancePoolOff,
            VarianceFnOff,
            Predicted,
        }

        public enum XDataPoints
        {
            Statistic,
            True,
        }

        public enum YDataPoints
        {
            Individual,
            Mean,
        }
    }
}
