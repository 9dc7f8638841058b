/*
 * Holds two optional reports on a linear fit's terms: an F test for each term and a leverage plot
 * for each term. Both subtasks stay null until their Create method makes them, and changes go
 * through SetOption. Each subtask finds the enclosing LinearAnalysis by walking up its owners and
 * reads that analysis's Model. Both return null when there is no model, and they rebuild their
 * results on every read.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("LeveragePlot")]
        private LeveragePlotTask _leveragePlot;

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }
        public LeveragePlotTask LeveragePlot { get { return _leveragePlot; } set { SetOption(ref _leveragePlot, value); } }

        /// <summary>
        /// Makes a test only when none exists, so calling it again keeps the existing test and its
        /// options.
        /// </summary>
        public void CreateHypothesisTest()
        {
            if (HypothesisTest == null)
                HypothesisTest = new HypothesisTestTask();
        }

        public void CreateLeveragePlot()
        {
            if (LeveragePlot == null)
                LeveragePlot = new LeveragePlotTask();
        }

        /// <summary>
        /// The F test of each term: TestId Partial (the default) its Type III sum of squares,
        /// Sequential its Type I (see LinearModelFit).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds>
        {
            public HypothesisTestTask()
            {
                // A new test starts on the Partial (Type III) sums of squares; callers can switch
                // TestId to Sequential.
                TestId = TestIds.Partial;
            }

            public List<TermTest> Terms
            {
                get
                {
                    // The model is null either when this task is not under a LinearAnalysis or
                    // when that analysis has nothing to fit, such as no Y or no terms.
                    var model = LinearAnalysis.Of(this)?.Model;
                    if (model == null)
                        return null;
                    // Each read builds a new list. Every TermTest keeps the SignificanceLevel in
                    // force when it was made, so an older list does not follow a later change of
                    // level.
                    return (TestId == TestIds.Sequential ? model.Sequential : model.Partial).Select(e => new TermTest(e, SignificanceLevel)).ToList();
                }
            }
        }

        public class TermTest
        {
            private readonly Probability _alpha;

            internal TermTest(LinearModelFit.TermEffect effect, Probability alpha)
            {
                Effect = effect;
                _alpha = alpha;
            }

            public LinearModelFit.TermEffect Effect { get; private set; }
            public FTest Test { get { return Effect.Test; } }
            /// <summary>
            /// Compares the term's F-test p-value with the level captured at construction, not the
            /// task's current level.
            /// </summary>
            public bool IsSignificant { get { return Test.p.IsSignificant(_alpha); } }
        }

        /// <summary>
        /// The terms' leverage plots.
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
            /// <summary>
            /// Each term's leverage plot (Sall, "Leverage plots for general linear hypotheses",
            /// The American Statistician 44, 1990): with ŷ and e the full model's predictions and
            /// residuals and ŷ₀ the predictions without the term, case i at x = ȳ + (ŷ − ŷ₀),
            /// y = x + e; the line of slope 1 through (ȳ, ȳ) is the model, the horizontal at ȳ the
            /// model without the term.
            /// </summary>
            public List<IxmeRa.Statistics.Plots.XYPlot> Plots
            {
                get
                {
                    var linear = LinearAnalysis.Of(this);
                    var model = linear?.Model;
                    if (model == null)
                        return null;
                    var fit = model.Fit;
                    var plots = new List<IxmeRa.Statistics.Plots.XYPlot>();
                    for (int t = 0; t < model.Terms.Count; t++)
                    {
                        // The model's predictions with term t dropped, one per case of the fit, in
                        // the same order as fit.Predicted and fit.Residuals.
                        var reduced = model.PredictedWithout(t);
                        // For example, with ȳ = 10, ŷ = 12 and ŷ₀ = 11, x = 11; a residual of −0.5
                        // then gives y = 10.5. A term that changes no prediction puts every x at
                        // ȳ.
                        var x = Enumerable.Range(0, fit.N).Select(i => fit.YMean + fit.Predicted[i] - reduced[i]).ToArray();
                        var plot = new IxmeRa.Statistics.Plots.XYPlot(model.Terms[t].Name + " leverage", linear.Controller.Y + " leverage residual");
                        plot.AddXY(model.Terms[t].Name, Enumerable.Range(0, fit.N).Select(i => new IxmeRa.Stdlib.Geomerty.PointD(x[i], x[i] + fit.Residuals[i])));
                        // Both reference lines are drawn only over the x range of the points.
                        var range = new IxmeRa.Stdlib.Maths.Interval(x);
                        if (ShowModel)
                            plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Model", 0, 1, range));
                        if (ShowNullModel)
                            plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Without " + model.Terms[t].Name, fit.YMean, 0, range));
                        plot.UpdateAxes();
                        plots.Add(plot);
                    }
                    return plots;
                }
            }

            public enum Types
            {
                PartialResidual,
            }
        }

        public enum TestIds
        {
            Sequential,
            Partial,
        }
    }
}
