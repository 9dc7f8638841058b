/*
 * Builds the report parts of a least-squares fit: optional estimate tables and an optional scatter
 * plot, each a subtask created on demand. Every computed member finds its owning linear analysis
 * through LinearAnalysis.Of(this) and reads its LinearFit, returning null when there is no fit.
 * FitEstimatesTask builds the model equation and one Parameter row per coefficient, or per
 * expanded estimate, each carrying its estimate, interval, t test and significance.
 * ScatterPlotTask draws Y against X with the fitted curve and bands for a simple model, and a
 * matrix of pairwise plots for a model given by terms.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    /// <summary>
    /// The fit: its estimates (summary of fit, parameter estimates) and its scatter plot.
    /// </summary>
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Stays null until CreateFitEstimates runs, so the estimate tables are absent by default.
        /// </summary>
        [PersistMember("FitEstimates")]
        private FitEstimatesTask _fitEstimates;

        [PersistMember("ScatterPlot")]
        private ScatterPlotTask _scatterPlot;

        /// <summary>
        /// Off by default, which makes ByVariable return null.
        /// </summary>
        [PersistMember("ShowUnivariateDescriptives")]
        private bool _showUnivariateDescriptives;

        public FitEstimatesTask FitEstimates { get { return _fitEstimates; } set { SetOption(ref _fitEstimates, value); } }
        public ScatterPlotTask ScatterPlot { get { return _scatterPlot; } set { SetOption(ref _scatterPlot, value); } }
        public bool ShowUnivariateDescriptives { get { return _showUnivariateDescriptives; } set { SetOption(ref _showUnivariateDescriptives, value); } }

        /// <summary>
        /// Descriptives of Y and each quantitative predictor over the fit's cases (with
        /// ShowUnivariateDescriptives).
        /// </summary>
        public List<Logistic.FitTask.VariableDescriptives> ByVariable
        {
            get
            {
                var linear = LinearAnalysis.Of(this);
                var c = linear?.Controller;
                // Nothing is computed unless descriptives are requested and a fit exists.
                if (!ShowUnivariateDescriptives || linear.LinearFit == null)
                    return null;
                // A set of the fit's cases makes each hierarchy cursor's membership test a single
                // lookup, so only the cases used in the fit are described.
                var cases = new HashSet<IxmeRa.Core.Cursor>(linear.Cases);
                var cursors = IxmeRa.Core.CursorsFunctions.Where(Dataset.Hierarchy.Cursors, cursor => cases.Contains(cursor));
                // Y comes first, then every variable of every model term, with repeats dropped in
                // first-seen order. For example, terms X, X*Z and Z give Y, X, Z. Only
                // quantitative variables are kept, so factors get no descriptives.
                var variables = new[] { c.Y }.Concat(c.ModelTerms.SelectMany(t => t.TermVariables)).Distinct()
                    .Where(v => v.IsCompatible(IxmeRa.Core.AllowedMeasurementScales.Quantitative));
                return variables.Select(v => new Logistic.FitTask.VariableDescriptives(v, cursors)).ToList();
            }
        }

        /// <summary>
        /// Creates the subtask only when it is absent, so repeated calls return the same instance
        /// and keep its options.
        /// </summary>
        public FitEstimatesTask CreateFitEstimates()
        {
            if (FitEstimates == null)
                FitEstimates = new FitEstimatesTask();
            return FitEstimates;
        }

        /// <summary>
        /// The scatter plot gallery: the points alone, with the fitted line, with its confidence
        /// band for the mean or its prediction band.
        /// </summary>
        public void CreateScatterPlot(GalleryIds galleryId)
        {
            // An existing plot is reused, and only its three display flags change. Levels, matrix
            // form and the other options are kept.
            if (ScatterPlot == null)
                ScatterPlot = new ScatterPlotTask();
            // None turns all three flags off. Line shows only the fit. LineWithConfidenceBand adds
            // the mean band, and LineWithPredictionBand adds the prediction band, never both.
            ScatterPlot.ShowFit = galleryId != GalleryIds.None;
            ScatterPlot.ShowMeanConfidence = galleryId == GalleryIds.LineWithConfidenceBand;
            ScatterPlot.ShowIndividual = galleryId == GalleryIds.LineWithPredictionBand;
        }

        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// By default the summary, the estimates, the equation and R² are shown, while AIC,
            /// BIC, the standardized estimates, VIF and the matrices are off.
            /// </summary>
            [PersistMember("ShowSummaryOfFit")]
            private bool _showSummaryOfFit = true;

            [PersistMember("ShowParameterEstimates")]
            private bool _showParameterEstimates = true;

            [PersistMember("ShowModelEquation")]
            private bool _showModelEquation = true;

            [PersistMember("ShowR2")]
            private bool _showR2 = true;

            [PersistMember("ShowAIC")]
            private bool _showAIC;

            [PersistMember("ShowBIC")]
            private bool _showBIC;

            [PersistMember("ShowStandardizedEstimate")]
            private bool _showStandardizedEstimate;

            [PersistMember("ShowVIF")]
            private bool _showVIF;

            [PersistMember("ShowCorrelationMatrix")]
            private bool _showCorrelationMatrix;

            [PersistMember("ShowCovarianceMatrix")]
            private bool _showCovarianceMatrix;

            [PersistMember("ExpandedParameterEstimates")]
            private bool _expandedParameterEstimates;

            /// <summary>
            /// Rows fall back to 0.95 when this level is unspecified.
            /// </summary>
            [PersistMember("ParameterConfidenceLevel")]
            private ConfidenceLevel _parameterConfidenceLevel = 0.95;

            [PersistMember("HypothesisTest")]
            private HypothesisTestTask _hypothesisTest = new HypothesisTestTask();

            public bool ShowSummaryOfFit { get { return _showSummaryOfFit; } set { SetOption(ref _showSummaryOfFit, value); } }
            public bool ShowParameterEstimates { get { return _showParameterEstimates; } set { SetOption(ref _showParameterEstimates, value); } }
            public bool ShowModelEquation { get { return _showModelEquation; } set { SetOption(ref _showModelEquation, value); } }
            public bool ShowR2 { get { return _showR2; } set { SetOption(ref _showR2, value); } }
            public bool ShowAIC { get { return _showAIC; } set { SetOption(ref _showAIC, value); } }
            public bool ShowBIC { get { return _showBIC; } set { SetOption(ref _showBIC, value); } }
            public bool ShowStandardizedEstimate { get { return _showStandardizedEstimate; } set { SetOption(ref _showStandardizedEstimate, value); } }
            public bool ShowVIF { get { return _showVIF; } set { SetOption(ref _showVIF, value); } }
            public bool ShowCorrelationMatrix { get { return _showCorrelationMatrix; } set { SetOption(ref _showCorrelationMatrix, value); } }
            public bool ShowCovarianceMatrix { get { return _showCovarianceMatrix; } set { SetOption(ref _showCovarianceMatrix, value); } }
            public bool ExpandedParameterEstimates { get { return _expandedParameterEstimates; } set { SetOption(ref _expandedParameterEstimates, value); } }
            public ConfidenceLevel ParameterConfidenceLevel { get { return _parameterConfidenceLevel; } set { SetOption(ref _parameterConfidenceLevel, value); } }
            public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

            /// <summary>
            /// Null when there is no linear analysis or it has not been fitted. Every member below
            /// treats null as nothing to report.
            /// </summary>
            private IxmeRa.Statistics.FitModel.LinearFit Fit
            {
                get { return LinearAnalysis.Of(this)?.LinearFit; }
            }

            /// <summary>
            /// Y = b0 + b1 X + ..., with the estimates to 4 significant figures.
            /// </summary>
            public string ModelEquation
            {
                get
                {
                    var fit = Fit;
                    var c = LinearAnalysis.Of(this)?.Controller;
                    // The controller is used only after this check, and a non-null fit implies the
                    // linear analysis exists.
                    if (fit == null)
                        return null;
                    var type = LinearAnalysis.Of(this).SimpleFitType;
                    // For the exponential and power simple fits, the equation's left side is
                    // written as ln(Y).
                    bool logY = c.IsSimpleModel && (type == LinearAnalysis.SimpleFitTypes.Exponent || type == LinearAnalysis.SimpleFitTypes.Power);
                    var text = new System.Text.StringBuilder((logY ? "ln(" + c.Y + ")" : c.Y.ToString()) + " = ");
                    for (int j = 0; j < fit.P; j++)
                    {
                        double b = fit.Coefficients[j];
                        // Four significant figures with the invariant culture, so the decimal
                        // point does not depend on the locale. The sign is written separately from
                        // the absolute value.
                        string value = System.Math.Abs(b).ToString("G4", System.Globalization.CultureInfo.InvariantCulture);
                        // The first coefficient gets only a leading minus when negative. Later
                        // ones are joined by " + " or " - ".
                        text.Append(j == 0 ? (b < 0 ? "-" : "") : (b < 0 ? " - " : " + "));
                        // With a constant, the first coefficient stands alone. Every other
                        // coefficient is followed by its predictor name. For example, coefficients
                        // 2.5 and -0.31234 with predictor X give "Y = 2.5 - 0.3123*X".
                        text.Append(fit.HasConstant && j == 0 ? value : value + "*" + fit.Model.PredictorNames[j]);
                    }
                    return text.ToString();
                }
            }

            /// <summary>
            /// The weight variable of a weighted least-squares fit (null: unweighted).
            /// </summary>
            public IxmeRa.Core.Variable Weight { get { return LinearAnalysis.Of(this)?.Controller?.Weight; } }

            /// <summary>
            /// The report's "Fit" row: the fit and its error model (least squares, normal errors).
            /// </summary>
            public string FitError
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    // A simple model names its simple fit type, for example "Line by least squares
                    // (normal errors)". Any other model reads "Linear model by least squares
                    // (normal errors)".
                    return linear?.LinearFit == null ? null : (linear.Controller.IsSimpleModel ? linear.SimpleFitType.ToString() : "Linear model") + " by least squares (normal errors)";
                }
            }

            public IxmeRa.Statistics.FitModel.LinearFit SummaryOfFit { get { return Fit; } }

            /// <summary>
            /// Each matrix is returned only while its option is on, and is null otherwise even with
            /// a fit.
            /// </summary>
            public double[,] CorrelationMatrix { get { return ShowCorrelationMatrix ? Fit?.CorrelationMatrix : null; } }

            public double[,] CovarianceMatrix { get { return ShowCovarianceMatrix ? Fit?.CovarianceMatrix : null; } }

            /// <summary>
            /// One row per parameter: estimate, CI, SE, t test of β = 0, VIF and standardized beta.
            /// </summary>
            public List<Parameter> Parameters
            {
                get
                {
                    var fit = Fit;
                    if (fit == null)
                        return null;
                    var rows = new List<Parameter>();
                    // Expanded rows come from the analysis as pairs of a name and a coefficient
                    // vector L. Otherwise there is one row per fitted column, P rows in all.
                    if (ExpandedParameterEstimates)
                    {
                        foreach (var e in LinearAnalysis.Of(this).ExpandedEstimates())
                            rows.Add(new Parameter(this, fit, e.Item1, e.Item2));
                        return rows;
                    }
                    for (int j = 0; j < fit.P; j++)
                        rows.Add(new Parameter(this, fit, j));
                    return rows;
                }
            }

            public class Parameter
            {
                private readonly FitEstimatesTask _task;

                internal Parameter(FitEstimatesTask task, IxmeRa.Statistics.FitModel.LinearFit fit, int j)
                {
                    _task = task;
                    Name = fit.Model.PredictorNames[j];
                    // The row's interval uses the task's level, or 0.95 when that level is
                    // unspecified.
                    Estimate = new ParameterEstimate(fit, j, task.ParameterConfidenceLevel.IsSpecified ? task.ParameterConfidenceLevel : 0.95);
                    Test = fit.Test(j);
                }

                /// <summary>
                /// An expanded estimate L'b with SE √(MSE L'(X'X)⁻¹L) and its t test on the error DF.
                /// </summary>
                internal Parameter(FitEstimatesTask task, IxmeRa.Statistics.FitModel.LinearFit fit, string name, double[] l)
                {
                    _task = task;
                    Name = name;
                    // Predict returns L'b and puts the variance factor in v. With MSe 4 and v
                    // 0.25, the SE is √(4·0.25) = 1.
                    double v, b = fit.Predict(l, out v);
                    double se = System.Math.Sqrt(fit.MSe * v);
                    Estimate = new ParameterEstimate(b, se, fit.DFE, task.ParameterConfidenceLevel.IsSpecified ? task.ParameterConfidenceLevel : 0.95);
                    // A two-tailed test of zero on the error degrees of freedom, the same degrees
                    // of freedom the interval uses.
                    Test = new TTest(b, se, fit.DFE, H1.TwoTailedNotEqual, 0);
                }

                public string Name { get; private set; }
                public ParameterEstimate Estimate { get; private set; }
                public TTest Test { get; private set; }
                /// <summary>
                /// Built on every read, so it follows the task's current significance level.
                /// </summary>
                public Significance HypothesisTest { get { return new Significance(_task.HypothesisTest, Test.p); } }
            }

            /// <summary>
            /// The estimate with its SE; VIF = 1/(1 - R²_j) of predictor j on the others (with the
            /// constant term); standardized beta = b_j s_xj / s_y.
            /// </summary>
            public class ParameterEstimate
            {
                internal ParameterEstimate(IxmeRa.Statistics.FitModel.LinearFit fit, int j, ConfidenceLevel level)
                {
                    Estimator e = fit.Estimate(j, level);
                    Estimate = e.Estimate;
                    CI = e.CI;
                    SE = fit.SE(j);
                    // The constant term has no VIF or standardized estimate, so both are NaN.
                    bool constant = fit.HasConstant && j == 0;
                    VIF = constant ? double.NaN : fit.VIF(j);
                    // The estimate is scaled by the ratio of the column's SD to ColumnSD(-1). For
                    // example, b 2 with SDs 3 and 12 gives 0.5.
                    StandardizedEstimate = constant ? double.NaN : Estimate * fit.ColumnSD(j) / fit.ColumnSD(-1);
                }

                internal ParameterEstimate(double estimate, double se, int df, ConfidenceLevel level)
                {
                    // The two-sided t quantile. A level of 0.95 asks for the 0.975 quantile, which
                    // is about 2.228 with 10 degrees of freedom. An estimate of 5 with SE 1 then
                    // gets the interval from 2.772 to 7.228.
                    double t = new IxmeRa.Core.Distributions.TDistribution(df).InverseCDF(1 - (1 - level.Level) / 2);
                    Estimate = estimate;
                    SE = se;
                    CI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(estimate - t * se, estimate + t * se));
                    // An expanded estimate is not a single column, so it has no VIF or
                    // standardized value.
                    VIF = double.NaN;
                    StandardizedEstimate = double.NaN;
                }

                public double Estimate { get; private set; }
                public ConfidenceInterval CI { get; private set; }
                public double SE { get; private set; }
                public double VIF { get; private set; }
                public double StandardizedEstimate { get; private set; }
            }

            /// <summary>
            /// A row's test against the task's significance level.
            /// </summary>
            public class Significance
            {
                private readonly HypothesisTestTask _test;
                private readonly PValue _p;

                internal Significance(HypothesisTestTask test, PValue p)
                {
                    _test = test;
                    _p = p;
                }

                /// <summary>
                /// Without a hypothesis test task, the level defaults to 0.05.
                /// </summary>
                public Probability SignificanceLevel { get { return _test == null ? new Probability(0.05) : _test.SignificanceLevel; } }
                public IxmeRa.Analyses.Hypotheses Hypotheses { get { return _test?.Hypotheses; } }
                public bool IsSignificant { get { return _p.IsSignificant(SignificanceLevel); } }
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
            }
        }

        public enum GalleryIds
        {
            None,
            Line,
            LineWithConfidenceBand,
            LineWithPredictionBand,
            /// <summary>
            /// Default has the same value as Line, so the two are interchangeable.
            /// </summary>
            Default = Line,
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// The fitted curve is on by default, and both bands are off.
            /// </summary>
            [PersistMember("ShowFit")]
            private bool _showFit = true;

            [PersistMember("ShowMeanConfidence")]
            private bool _showMeanConfidence;

            [PersistMember("ShowIndividual")]
            private bool _showIndividual;

            [PersistMember("MeanConfidenceLevel")]
            private ConfidenceLevel _meanConfidenceLevel = 0.95;

            [PersistMember("IndividualConfidenceLevel")]
            private ConfidenceLevel _individualConfidenceLevel = 0.95;

            [PersistMember("MeanComputationMethod")]
            private IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod _meanComputationMethod;

            /// <summary>
            /// By default both bounds of the mean band are used.
            /// </summary>
            [PersistMember("MeanConfidenceBounds")]
            private Bounds _meanConfidenceBounds = Bounds.Both;

            [PersistMember("LabelObservations")]
            private bool _labelObservations;

            [PersistMember("MatrixForm")]
            private MatrixForms _matrixForm;

            [PersistMember("Type")]
            private PlotTypes _type;

            [PersistMember("PredictionStyle")]
            private PredictionStyles _predictionStyle = PredictionStyles.None;

            /// <summary>
            /// Y by one X: one plot (a matrix of plots is for several X's).
            /// </summary>
            public bool HasSinglePlot
            {
                // A missing controller also counts as a single plot, so the matrix is never built
                // without one.
                get { var c = LinearAnalysis.Of(this)?.Controller; return c == null || c.IsSimpleModel; }
            }

            /// <summary>
            /// A model of terms: each pair of Y and the quantitative predictors over the fit's cases,
            /// row variable on Y, column variable on X (the form's other triangle left as empty
            /// frames); null with fewer than two such variables.
            /// </summary>
            public List<List<IxmeRa.Statistics.Plots.XYPlot>> MatrixPlots
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    var c = linear?.Controller;
                    // Null for a simple model or an unfitted one.
                    if (HasSinglePlot || linear.LinearFit == null)
                        return null;
                    var variables = new[] { c.Y }.Concat(c.ModelTerms.SelectMany(t => t.TermVariables)).Distinct()
                        .Where(v => v.IsCompatible(IxmeRa.Core.AllowedMeasurementScales.Quantitative)).ToList();
                    if (variables.Count < 2)
                        return null;
                    // One array per variable, all in the order of the fit's cases, so index k
                    // refers to the same case in every array.
                    var values = variables.Select(v => linear.Cases.Select(cursor => ((IxmeRa.Core.IValues<double>)v.Values)[cursor]).ToArray()).ToList();
                    var rows = new List<List<IxmeRa.Statistics.Plots.XYPlot>>();
                    for (int i = 0; i < variables.Count; i++)
                    {
                        var row = new List<IxmeRa.Statistics.Plots.XYPlot>();
                        for (int j = 0; j < variables.Count; j++)
                        {
                            // Cell (i, j) puts column variable j on the horizontal axis and row
                            // variable i on the vertical axis.
                            var plot = new IxmeRa.Statistics.Plots.XYPlot(variables[j].ToString(), variables[i].ToString());
                            // The diagonal is never drawn. Square shows every other cell,
                            // LowerTriangle only j < i and UpperTriangle only j > i. With three
                            // variables, LowerTriangle draws (1,0), (2,0) and (2,1). Hidden cells
                            // are still added as empty frames, so each row keeps one entry per
                            // variable.
                            bool shown = i != j && (MatrixForm == MatrixForms.Square || (MatrixForm == MatrixForms.LowerTriangle ? j < i : j > i));
                            if (shown)
                                plot.AddXY(variables[i].ToString(), values[j].Zip(values[i], (x, y) => new IxmeRa.Stdlib.Geomerty.PointD(x, y)));
                            plot.UpdateAxes();
                            row.Add(plot);
                        }
                        rows.Add(row);
                    }
                    return rows;
                }
            }

            /// <summary>
            /// Y against X with the fitted curve.
            /// </summary>
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    var fit = linear?.LinearFit;
                    // Null without a fit or raw X values.
                    if (fit == null || linear.RawX == null)
                        return null;
                    var c = linear.Controller;
                    var plot = new IxmeRa.Statistics.Plots.XYPlot(c.X.ToString(), c.Y.ToString());
                    // The raw points pair RawX[i] with RawY[i], indexed by RawX's length.
                    plot.AddXY(c.Y.ToString(), System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(0, linear.RawX.Length), i => new IxmeRa.Stdlib.Geomerty.PointD(linear.RawX[i], linear.RawY[i])));
                    if (ShowFit)
                    {
                        // The curve is drawn over the range of the observed X values.
                        var range = new IxmeRa.Stdlib.Maths.Interval(linear.RawX);
                        // The last flag is true only for the straight-line fit type.
                        var curve = new IxmeRa.Statistics.Plots.XYPlot.Fit("Fit", linear.Curve, range, linear.SimpleFitType == LinearAnalysis.SimpleFitTypes.Line);
                        // Working-Hotelling makes the mean band simultaneous, and its label gets
                        // the "Simultaneous " prefix.
                        bool simultaneous = MeanComputationMethod == IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotelling;
                        // A band is added only when it is switched on and its level is specified.
                        // The mean band passes false for the prediction flag.
                        if (ShowMeanConfidence && MeanConfidenceLevel.IsSpecified)
                            curve.FitBands.Add(new IxmeRa.Statistics.Plots.XYPlot.Fit.FitBand((simultaneous ? "Simultaneous " : "") + MeanConfidenceLevel + " CI for the mean", x => linear.Band(x, MeanConfidenceLevel.Level, false, simultaneous), false));
                        // The prediction band passes true for the prediction flag and is never
                        // simultaneous.
                        if (ShowIndividual && IndividualConfidenceLevel.IsSpecified)
                            curve.FitBands.Add(new IxmeRa.Statistics.Plots.XYPlot.Fit.FitBand(IndividualConfidenceLevel + " prediction interval", x => linear.Band(x, IndividualConfidenceLevel.Level, true, false), false));
                        plot.Fits.Add(curve);
                    }
                    plot.UpdateAxes();
                    return plot;
                }
            }

            public bool ShowFit { get { return _showFit; } set { SetOption(ref _showFit, value); } }
            public bool ShowMeanConfidence { get { return _showMeanConfidence; } set { SetOption(ref _showMeanConfidence, value); } }
            public bool ShowIndividual { get { return _showIndividual; } set { SetOption(ref _showIndividual, value); } }
            public ConfidenceLevel MeanConfidenceLevel { get { return _meanConfidenceLevel; } set { SetOption(ref _meanConfidenceLevel, value); } }
            public ConfidenceLevel IndividualConfidenceLevel { get { return _individualConfidenceLevel; } set { SetOption(ref _individualConfidenceLevel, value); } }

            /// <summary>
            /// The band for the mean: Student's t (pointwise) or Working-Hotelling (simultaneous).
            /// </summary>
            public IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod MeanComputationMethod { get { return _meanComputationMethod; } set { SetOption(ref _meanComputationMethod, value); } }

            public ConfidenceBoundsChoice MeanConfidenceBounds
            {
                // Stored as plain Bounds and exposed through the choice wrapper. The setter keeps
                // only the wrapped Bounds.
                get { return ConfidenceBoundsChoice.Of(_meanConfidenceBounds); }
                set { SetOption(ref _meanConfidenceBounds, value.Bounds); }
            }

            public IList<ConfidenceBoundsChoice> MeanConfidenceBoundsList { get { return ConfidenceBoundsChoice.All; } }

            /// <summary>
            /// The log and power fits may plot on log axes (scaled) or on the fitted scales
            /// (transformed).
            /// </summary>
            public bool IsSimpleFitScaledXY { get { return IsTransformedFit; } }
            public bool IsSimpleFitTransformedXY { get { return IsTransformedFit; } }

            /// <summary>
            /// True for the logarithmic, exponential and power fits. Without a linear analysis the
            /// type is null, which matches none of them, giving false.
            /// </summary>
            private bool IsTransformedFit
            {
                get
                {
                    var type = LinearAnalysis.Of(this)?.SimpleFitType;
                    return type == LinearAnalysis.SimpleFitTypes.Logarit || type == LinearAnalysis.SimpleFitTypes.Exponent || type == LinearAnalysis.SimpleFitTypes.Power;
                }
            }
            public bool LabelObservations { get { return _labelObservations; } set { SetOption(ref _labelObservations, value); } }
            public MatrixForms MatrixForm { get { return _matrixForm; } set { SetOption(ref _matrixForm, value); } }
            public PlotTypes Type { get { return _type; } set { SetOption(ref _type, value); } }
            public PredictionStyles PredictionStyle { get { return _predictionStyle; } set { SetOption(ref _predictionStyle, value); } }

            public enum MatrixForms
            {
                /// <summary>
                /// LowerTriangle is the zero value, so it is the matrix form when no other is set.
                /// </summary>
                LowerTriangle,
                UpperTriangle,
                Square,
            }

            public enum PlotTypes
            {
                /// <summary>
                /// XY is the zero value, so it is the plot type by default.
                /// </summary>
                XY,
                ScaledXY,
                TransformedXY,
            }

            public enum PredictionStyles
            {
                Vector,
                DropLine,
                DropLineAndConfidenceAndPredictionEndpoints,
                /// <summary>
                /// None is not the first member, which is why the prediction style field is
                /// initialized to it explicitly.
                /// </summary>
                None,
                Dot,
            }
        }
    }
}
