/*
 * Holds the options and results of a logistic or probit fit report: which parts to show, and the
 * values computed from the current fit. Each option is a persisted field changed through
 * SetOption, and sub-tasks are adopted by their parent, which lets them find the analysis through
 * LogisticAnalysis.Of. Result properties are recomputed on every read and return null when there
 * is no fit or no data to work from. ParameterEstimates joins the fit's estimate, SE and Z test
 * for each parameter with a Significance that reads the hypothesis task's level and hypotheses
 * when asked. The scatter plot is built only for a fit on a single quantitative predictor.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// The fit: its estimates, its scatter plot and the descriptives of its variables.
    /// </summary>
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The estimates sub-task exists from construction, so FitEstimates is non-null unless it
        /// is later set to null.
        /// </summary>
        [PersistMember("FitEstimates")]
        private FitEstimatesTask _fitEstimates = new FitEstimatesTask();

        /// <summary>
        /// Field initializers run before this body, so _fitEstimates is already built when it is
        /// adopted.
        /// </summary>
        public FitTask()
        {
            // A task made here is attached to this one, as SetOption would attach it.
            Adopt(_fitEstimates);
        }

        /// <summary>
        /// Has no initializer, so it stays null until assigned through ScatterPlot; code reading it
        /// has to allow for that.
        /// </summary>
        [PersistMember("ScatterPlot")]
        private ScatterPlotTask _scatterPlot;

        [PersistMember("ShowUnivariateDescriptives")]
        private bool _showUnivariateDescriptives;

        /// <summary>
        /// Replacing a sub-task goes through SetOption rather than a plain assignment, so the new
        /// task is attached in the same way as the ones adopted in the constructors.
        /// </summary>
        public FitEstimatesTask FitEstimates { get { return _fitEstimates; } set { SetOption(ref _fitEstimates, value); } }
        public ScatterPlotTask ScatterPlot { get { return _scatterPlot; } set { SetOption(ref _scatterPlot, value); } }
        public bool ShowUnivariateDescriptives { get { return _showUnivariateDescriptives; } set { SetOption(ref _showUnivariateDescriptives, value); } }

        /// <summary>
        /// The summary of each quantitative variable of the model over the fit's cases.
        /// </summary>
        public List<VariableDescriptives> ByVariable
        {
            get
            {
                // Not cached. Each read rebuilds the list, and it is null when the option is off
                // or the analysis has no data.
                var logistic = LogisticAnalysis.Of(this);
                // Passing null as the first variable lists only the model's non-categorical term
                // variables.
                return ShowUnivariateDescriptives && logistic?.Data != null ? VariableDescriptives.Of(logistic.Data, null) : null;
            }
        }

        /// <summary>
        /// A variable's summary over the cases of a fit.
        /// </summary>
        public class VariableDescriptives
        {
            /// <summary>
            /// An optional leading variable is followed by the quantitative term variables, and
            /// Distinct keeps each variable once. For example, with first = A and terms A, B
            /// (categorical) and C, the candidates A, A and C give two rows, for A and C.
            /// </summary>
            internal static List<VariableDescriptives> Of(ModelData data, Variable first)
            {
                var variables = new List<Variable>();
                if (first != null)
                    variables.Add(first);
                variables.AddRange(ModelData.TermVariablesOf(data).Where(v => !ModelData.IsCategorical(v)));
                return variables.Distinct().Select(v => new VariableDescriptives(v, data.CaseCursors)).ToList();
            }

            /// <summary>
            /// The summary covers only the fit's cases, through the cursors passed in, not every
            /// value in the column.
            /// </summary>
            internal VariableDescriptives(Variable variable, ICursors cases)
            {
                Quantity = variable.Values.Quantity;
                Summary = new Sample(variable.Values, cases).Summary;
            }

            public Quantity Quantity { get; private set; }
            public IxmeRa.Core.Statistics.Summary Summary { get; private set; }
        }

        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ShowModelEquation")]
            private bool _showModelEquation;

            /// <summary>
            /// Parameter estimates are the only part of this sub-task shown by default.
            /// </summary>
            [PersistMember("ShowParameterEstimates")]
            private bool _showParameterEstimates = true;

            [PersistMember("ShowCovarianceMatrix")]
            private bool _showCovarianceMatrix;

            [PersistMember("ExpandedParameterEstimates")]
            private bool _expandedParameterEstimates;

            /// <summary>
            /// The 0.95 default is also the fallback ParameterEstimates uses when the level is
            /// unspecified.
            /// </summary>
            [PersistMember("ParameterConfidenceLevel")]
            private ConfidenceLevel _parameterConfidenceLevel = 0.95;

            [PersistMember("HypothesisTest")]
            private HypothesisTestTask _hypothesisTest = new HypothesisTestTask();

            public FitEstimatesTask()
            {
                // A task made here is attached to this one, as SetOption would attach it.
                Adopt(_hypothesisTest);
            }

            public bool ShowModelEquation { get { return _showModelEquation; } set { SetOption(ref _showModelEquation, value); } }
            public bool ShowParameterEstimates { get { return _showParameterEstimates; } set { SetOption(ref _showParameterEstimates, value); } }
            public bool ShowCovarianceMatrix { get { return _showCovarianceMatrix; } set { SetOption(ref _showCovarianceMatrix, value); } }
            public bool ExpandedParameterEstimates { get { return _expandedParameterEstimates; } set { SetOption(ref _expandedParameterEstimates, value); } }
            public ConfidenceLevel ParameterConfidenceLevel { get { return _parameterConfidenceLevel; } set { SetOption(ref _parameterConfidenceLevel, value); } }
            public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

            /// <summary>
            /// Looked up fresh on each read. It is null when there is no analysis or no fit, and
            /// each result property checks for that.
            /// </summary>
            private IxmeRa.Statistics.FitModel.LogisticFit LogisticFit
            {
                get { return LogisticAnalysis.Of(this)?.LogisticFit; }
            }

            /// <summary>
            /// logit(P(Y=event)) = b0 + b1 X + ... (probit: Φ⁻¹), the estimates to 4 significant figures.
            /// </summary>
            public string ModelEquation
            {
                get
                {
                    var fit = LogisticFit;
                    var logistic = LogisticAnalysis.Of(this);
                    // A non-null fit came from the same LogisticAnalysis.Of(this) lookup, so
                    // logistic is non-null past this point.
                    if (fit == null)
                        return null;
                    // For a logit link, Y named Buy and event Yes, this starts the text as
                    // "logit(P(Buy=Yes)) = ".
                    var text = new System.Text.StringBuilder(string.Format("{0}(P({1}={2})) = ", fit.Link == IxmeRa.Statistics.FitModel.LogisticFit.Links.Probit ? "probit" : "logit", logistic.Controller.Y, logistic.YEvent));
                    text.Append(Equation(fit.Coefficients, fit.Model.PredictorNames, fit.HasConstant));
                    return text.ToString();
                }
            }

            /// <summary>
            /// Each coefficient is written as its absolute value to 4 significant figures, with its
            /// sign as the joining operator. With coefficients {-1.5, 0.25}, names {_, "X"} and a
            /// constant, the result is "-1.5 + 0.25*X". names needs as many entries as
            /// coefficients, and names[0] is unused when there is a constant.
            /// </summary>
            internal static string Equation(double[] coefficients, string[] names, bool hasConstant)
            {
                var text = new System.Text.StringBuilder();
                for (int j = 0; j < coefficients.Length; j++)
                {
                    double b = coefficients[j];
                    // The invariant culture keeps the decimal separator as a point in every
                    // locale.
                    string value = System.Math.Abs(b).ToString("G4", System.Globalization.CultureInfo.InvariantCulture);
                    text.Append(j == 0 ? (b < 0 ? "-" : "") : (b < 0 ? " - " : " + "));
                    text.Append(hasConstant && j == 0 ? value : value + "*" + names[j]);
                }
                return text.ToString();
            }

            /// <summary>
            /// The report's "Fit" row: the link and the method.
            /// </summary>
            public string FitError
            {
                get
                {
                    var fit = LogisticFit;
                    // A non-null fit gives a row such as "Logit link, binomial errors, maximum
                    // likelihood".
                    return fit == null ? null : (fit.Link == IxmeRa.Statistics.FitModel.LogisticFit.Links.Probit ? "Probit" : "Logit") + " link, binomial errors, maximum likelihood";
                }
            }

            /// <summary>
            /// Null when the option is off or there is no fit. Otherwise the fit's own array is
            /// returned.
            /// </summary>
            public double[,] CovarianceMatrix { get { return ShowCovarianceMatrix ? LogisticFit?.CovarianceMatrix : null; } }

            /// <summary>
            /// One row per parameter: estimate with Wald CI and SE, Wald Z test of β = 0.
            /// </summary>
            public List<Parameter> ParameterEstimates
            {
                get
                {
                    var fit = LogisticFit;
                    if (fit == null)
                        return null;
                    ConfidenceLevel level = ParameterConfidenceLevel.IsSpecified ? ParameterConfidenceLevel : 0.95;
                    // Falls back to a two-tailed test when there is no hypothesis task or no
                    // hypotheses are chosen.
                    H1 h1 = HypothesisTest?.Hypotheses?.H1Direction ?? H1.TwoTailedNotEqual;
                    // One row per parameter index 0 to P−1, so PredictorNames needs at least P
                    // entries. HypothesisTest may be null, in which case Significance uses 0.05.
                    return Enumerable.Range(0, fit.P).Select(j => new Parameter(HypothesisTest, fit.Model.PredictorNames[j], fit.Estimate(j, level), fit.SE(j), fit.Test(j, h1))).ToList();
                }
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
                public override IList<Hypotheses> HypothesesList
                {
                    // A new directional list about β against 0 is built on every read.
                    get { return Hypotheses.Directional("β", "0"); }
                }
            }
        }

        /// <summary>
        /// A parameter's row: its estimate (Estimate, CI, SE), its Wald test and the test's significance.
        /// </summary>
        public class Parameter
        {
            /// <summary>
            /// The CI comes from the estimator at the chosen level, while the SE is passed in
            /// separately from fit.SE.
            /// </summary>
            internal Parameter(HypothesisTestTaskBase test, string name, Estimator estimate, double se, ZTest z)
            {
                Name = name;
                Estimate = new ParameterEstimate { Estimate = estimate.Estimate, CI = estimate.CI, SE = se };
                Test = z;
                // Only the Z test's p is kept for significance, and it is judged later when
                // IsSignificant is read.
                HypothesisTest = new Significance(test, z.p);
            }

            public string Name { get; private set; }
            public ParameterEstimate Estimate { get; private set; }
            public ZTest Test { get; private set; }
            public Significance HypothesisTest { get; private set; }
        }

        public class ParameterEstimate
        {
            public double Estimate { get; internal set; }
            public ConfidenceInterval CI { get; internal set; }
            public double SE { get; internal set; }
        }

        /// <summary>
        /// A test's p against its task's significance level and hypotheses.
        /// </summary>
        public class Significance
        {
            private readonly HypothesisTestTaskBase _test;
            private readonly PValue _p;

            internal Significance(HypothesisTestTaskBase test, PValue p)
            {
                _test = test;
                _p = p;
            }

            /// <summary>
            /// With no task, significance is judged at 0.05.
            /// </summary>
            public Probability SignificanceLevel { get { return _test == null ? new Probability(0.05) : _test.SignificanceLevel; } }
            public Hypotheses Hypotheses { get { return _test?.Hypotheses; } }
            /// <summary>
            /// Evaluated on every read, so changing the task's level afterwards changes the result.
            /// </summary>
            public bool IsSignificant { get { return _p.IsSignificant(SignificanceLevel); } }
        }

        /// <summary>
        /// Y's event indicator (1 event, 0 not) against X with the fitted probability of the event,
        /// for a fit on one quantitative X.
        /// </summary>
        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ShowFit")]
            private bool _showFit = true;

            [PersistMember("ShowIndividualPoints")]
            private bool _showIndividualPoints = true;

            [PersistMember("ShowAggregatePoints")]
            private bool _showAggregatePoints;

            [PersistMember("LabelObservations")]
            private bool _labelObservations;

            /// <summary>
            /// Enum fields start at their first member, LowerTriangular and Normal, until set.
            /// </summary>
            [PersistMember("MatrixForm")]
            private MatrixForms _matrixForm;

            [PersistMember("Type")]
            private Types _type;

            public bool ShowFit { get { return _showFit; } set { SetOption(ref _showFit, value); } }
            public bool ShowIndividualPoints { get { return _showIndividualPoints; } set { SetOption(ref _showIndividualPoints, value); } }
            public bool ShowAggregatePoints { get { return _showAggregatePoints; } set { SetOption(ref _showAggregatePoints, value); } }
            public bool LabelObservations { get { return _labelObservations; } set { SetOption(ref _labelObservations, value); } }
            public MatrixForms MatrixForm { get { return _matrixForm; } set { SetOption(ref _matrixForm, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }

            /// <summary>
            /// The pane's Scaled and Transformed plot types apply to a transformed fit; X is not
            /// transformed in the logistic fit, so only the plain X against Y is offered.
            /// </summary>
            public bool IsSimpleFitScaledXY { get { return false; } }
            public bool IsSimpleFitTransformedXY { get { return false; } }

            /// <summary>
            /// One plot (a matrix of plots would be for several X's; not drawn).
            /// </summary>
            public bool HasSinglePlot { get { return true; } }

            /// <summary>
            /// A single plot is always reported, so no matrix of plots is produced.
            /// </summary>
            public object MatrixPlots { get { return null; } }

            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    var logistic = LogisticAnalysis.Of(this);
                    var fit = logistic?.LogisticFit;
                    // Requires exactly one predictor column besides the constant: P is 2 with a
                    // constant and 1 without. The first term must not be categorical.
                    if (fit == null || fit.P != (fit.HasConstant ? 2 : 1) || logistic.Data.Terms[0].IsCategorical)
                        return null;
                    // k is the predictor's column in the design matrix: 1 after the constant
                    // column, otherwise 0.
                    int k = fit.HasConstant ? 1 : 0;
                    var c = logistic.Controller;
                    // The predictor's value for each of the N cases, read from column k of fit.X.
                    var x = Enumerable.Range(0, fit.N).Select(i => fit.X[i, k]).ToArray();
                    var plot = new IxmeRa.Statistics.Plots.XYPlot(logistic.Data.Names[k], string.Format("P({0}={1})", c.Y, logistic.YEvent));
                    if (ShowIndividualPoints)
                        plot.AddXY(c.Y.ToString(), Enumerable.Range(0, fit.N).Select(i => new IxmeRa.Stdlib.Geomerty.PointD(x[i], fit.Y[i] ? 1 : 0)));
                    if (ShowFit)
                        plot.Fits.Add(new IxmeRa.Statistics.Plots.XYPlot.Fit("Fit", v => fit.Mean((k == 1 ? fit.Coefficients[0] : 0) + fit.Coefficients[k] * v), new IxmeRa.Stdlib.Maths.Interval(x), false));
                    // Run after the points and the fit are added, so the axes can take both into
                    // account.
                    plot.UpdateAxes();
                    return plot;
                }
            }

            public enum MatrixForms
            {
                LowerTriangular,
                UpperTriangular,
                Square,
            }

            /// <summary>
            /// Only Normal is usable for this fit, since IsSimpleFitScaledXY and
            /// IsSimpleFitTransformedXY both return false.
            /// </summary>
            public enum Types
            {
                Normal,
                Scaled,
                Transformed,
            }
        }
    }
}
