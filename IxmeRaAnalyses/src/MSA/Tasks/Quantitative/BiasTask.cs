using System;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class BiasTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The trueness (bias) or nonlinearity estimates of the task it belongs to against the
        /// levels' assigned values, with their confidence intervals and allowable limits.
        /// </summary>
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Analyses.MSA.Plots.DifferencePlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        bool trueness = Parent is TruenessTask;
                        var estimates = trueness ? ((TruenessTask)Parent).Estimates : Parent is LinearityTask ? ((LinearityTask)Parent).Estimates : null;
                        if (estimates == null || estimates.Count == 0)
                            return null;
                        var plot = new IxmeRa.Analyses.MSA.Plots.DifferencePlot("Assigned value", trueness ? "Bias" : "Nonlinearity");
                        plot.AddEstimates(trueness ? "Bias" : "Nonlinearity", estimates.ConvertAll(e => e.X), estimates.ConvertAll(e => e.Value.Estimate),
                            estimates.ConvertAll(e => e.Value.CI.Limits), estimates.ConvertAll(e => e.AllowableValue));
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        public enum Estimators
        {
            Bias,
            LinearDifference,
            FitDifference,
        }

        public class HypothesisTestBaseTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.Estimators, IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask.ComputationMethods>
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            /// <summary>
            /// The level of each level's interval: Bonferroni-adjusted for the number of levels of By
            /// when asked for.
            /// </summary>
            public IxmeRa.Core.Statistics.Inference.ConfidenceLevel ConfidenceLevelIndividual
            {
                get { return BonferroniCorrection ? ConfidenceLevel.BonferroniAdjustment(Math.Max(1, LevelCount(Analysis))) : ConfidenceLevel; }
            }

            public enum ComputationMethods
            {
                TBased,
                HsiehLiu,
            }
        }

        /// <summary>
        /// The number of levels of By (1 without By).
        /// </summary>
        internal static int LevelCount(IxmeRa.Analyses.Analysis analysis)
        {
            var controller = ((MeasurementSystemAnalysisController.Analysis)analysis)?.Controller;
            return controller == null || controller.By == null ? 1 : new IxmeRa.Core.Sample(controller.By).Groups.Count;
        }

        /// <summary>
        /// The hypotheses of a bias or nonlinearity test: equality (t test of d = 0) and equivalence
        /// (TOST within ± the allowable difference), in that order (HypothesesIndex 0 and 1).
        /// </summary>
        internal static readonly IxmeRa.Analyses.Hypotheses[] DifferenceHypotheses =
        {
            new IxmeRa.Analyses.Hypotheses(IxmeRa.Core.Statistics.Inference.H1.TwoTailedNotEqual, "d = 0", "d ≠ 0", "no difference", "a difference"),
            new IxmeRa.Analyses.Hypotheses(IxmeRa.Core.Statistics.Inference.H1.TwoTailedNotEqual, "|d| ≥ δ", "|d| < δ", "the difference is not within the allowable", "the difference is within the allowable"),
        };

        public enum TestIds
        {
            TTest,
            StudentT,
        }
    }
}
