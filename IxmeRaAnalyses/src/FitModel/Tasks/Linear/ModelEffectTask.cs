/*
 * Holds the linear fit's whole-model reports: an optional analysis-of-variance subtask and an
 * optional leverage-plot subtask, each persisted and created on demand by its Create method. Both
 * subtasks look up the fit through LinearAnalysis.Of(this) on every read, so their results follow
 * the current fit and are null while there is none. The hypothesis test builds an Effect of three
 * Source rows (model, error, total) from the fit's sums of squares and degrees of freedom. The
 * leverage plot draws actual against predicted Y, with optional reference lines for the fitted and
 * null models.
 */
using System.Linq;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class ModelEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Null until CreateHypothesisTest or the setter assigns it, so readers of HypothesisTest
        /// must allow null.
        /// </summary>
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("LeveragePlot")]
        private LeveragePlotTask _leveragePlot;

        /// <summary>
        /// Both setters assign through SetOption, as every option in these tasks does, rather than
        /// writing the field directly.
        /// </summary>
        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }
        public LeveragePlotTask LeveragePlot { get { return _leveragePlot; } set { SetOption(ref _leveragePlot, value); } }

        /// <summary>
        /// Creates a test only when none exists, so a test that is already set keeps its settings.
        /// </summary>
        public void CreateHypothesisTest()
        {
            if (HypothesisTest == null)
                HypothesisTest = new HypothesisTestTask();
        }

        /// <summary>
        /// Creates a plot only when none exists, so an existing plot keeps its options.
        /// </summary>
        public void CreateLeveragePlot()
        {
            if (LeveragePlot == null)
                LeveragePlot = new LeveragePlotTask();
        }

        /// <summary>
        /// The analysis of variance of the model: F = MS(model) / MS(error) against the null
        /// model (the constant alone, or nothing without a constant term).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.ModelEffectTask.TestIds>
        {
            /// <summary>
            /// Rebuilt on each read from the current fit; null when there is no linear analysis or
            /// it has no fit yet.
            /// </summary>
            public Effect EffectOfModel
            {
                get
                {
                    var fit = LinearAnalysis.Of(this)?.LinearFit;
                    return fit == null ? null : new Effect(fit, SignificanceLevel);
                }
            }

            public bool IsSignificant
            {
                // False without a fit; otherwise it compares the p-value of the model row's F test
                // with the task's significance level.
                get { var e = EffectOfModel; return e != null && e.Difference.Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public class Effect
        {
            internal Effect(IxmeRa.Statistics.FitModel.LinearFit fit, IxmeRa.Core.Statistics.Inference.Probability alpha)
            {
                // Only the Model row carries the F test; the Error and Total rows pass null.
                Difference = new Source("Model", fit.SSModel, fit.DFModel, fit.ModelTest);
                FullModel = new Source("Error", fit.SSE, fit.DFE, null);
                // Total's DF is the sum of the model and error DF, e.g. 3 model and 16 error DF
                // give 19.
                ReducedModel = new Source("Total", fit.SST, fit.DFModel + fit.DFE, null);
            }

            public Source Difference { get; private set; }
            public Source FullModel { get; private set; }
            public Source ReducedModel { get; private set; }
        }

        public class Source
        {
            internal Source(string name, double ss, int df, IxmeRa.Core.Statistics.Inference.FTest test)
            {
                Name = name;
                SS = ss;
                DF = df;
                Test = test;
            }

            public string Name { get; private set; }
            public string RowLabel { get { return Name; } }
            public double SS { get; private set; }
            public int DF { get; private set; }
            /// <summary>
            /// Computed on each read; with DF 0 the double division gives infinity, or NaN when SS
            /// is also 0.
            /// </summary>
            public double MS { get { return SS / DF; } }
            public IxmeRa.Core.Statistics.Inference.FTest Test { get; private set; }

            /// <summary>
            /// The report's F column on every row: the test on the model's row, null on the others.
            /// </summary>
            public IxmeRa.Core.Statistics.Inference.FTest ModelTest { get { return Test; } }
        }

        /// <summary>
        /// The model's leverage plot (actual against predicted Y).
        /// </summary>
        public class LeveragePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ConfidenceLevel")]
            private IxmeRa.Core.Statistics.Inference.ConfidenceLevel _confidenceLevel = 0.95;

            [PersistMember("ShowModel")]
            private bool _showModel = true;

            [PersistMember("ShowNullModel")]
            private bool _showNullModel = true;

            [PersistMember("Type")]
            private Types _type;

            public IxmeRa.Core.Statistics.Inference.ConfidenceLevel ConfidenceLevel { get { return _confidenceLevel; } set { SetOption(ref _confidenceLevel, value); } }
            public bool ShowModel { get { return _showModel; } set { SetOption(ref _showModel, value); } }
            public bool ShowNullModel { get { return _showNullModel; } set { SetOption(ref _showNullModel, value); } }
            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public object Plots { get { return null; } }

            /// <summary>
            /// Actual Y against predicted Y, with the fitted model (the line y = x) and the null
            /// model (the mean of Y).
            /// </summary>
            public IxmeRa.Statistics.Plots.XYPlot Plot
            {
                get
                {
                    // Returns null when there is no analysis or no fit.
                    var linear = LinearAnalysis.Of(this);
                    var fit = linear?.LinearFit;
                    if (fit == null)
                        return null;
                    var y = linear.Controller.Y.ToString();
                    var plot = new IxmeRa.Statistics.Plots.XYPlot("Predicted " + y, y);
                    // One point per case i from 0 to N − 1, with the predicted value on X and the
                    // observed Y on Y.
                    plot.AddXY(y, System.Linq.Enumerable.Range(0, fit.N).Select(i => new IxmeRa.Stdlib.Geomerty.PointD(fit.Predicted[i], fit.Y[i])));
                    // Both reference lines share this interval, built from the predicted values.
                    var range = new IxmeRa.Stdlib.Maths.Interval(fit.Predicted);
                    if (ShowModel)
                        plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Model", 0, 1, range));
                    if (ShowNullModel)
                        plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Null model", fit.YMean, 0, range));
                    // Axes are updated last, after the points and both optional lines are in
                    // place.
                    plot.UpdateAxes();
                    return plot;
                }
            }

            public enum Types
            {
                Predicted_Y_Actual_Y,
            }
        }

        public enum TestIds
        {
            F,
        }
    }
}
