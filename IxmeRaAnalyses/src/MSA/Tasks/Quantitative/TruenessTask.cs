/*
 * Estimates the bias of each level that has an assigned value, and checks that the inputs support
 * it. Estimates splits each level's results into precision-model variance components, then turns
 * the grand mean and the outermost mean square into a DifferenceEstimate. That estimate uses
 * ParameterEstimate's confidence settings, the optional HypothesisTest and the allowable bias in
 * Allowable. Validate reads Estimates and throws a PropertyException naming the input to change.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class TruenessTask : IxmeRa.Analyses.Analysis.Task
    {
        public TruenessTask()
        {
            Adopt(_parameterEstimate);
            Adopt(_differencePlot);
        }

            /// <summary>
            /// Not marked for persistence and has no setter, so it can only be edited in place.
            /// </summary>
            public IxmeRa.Analyses.Common.GoalSpecification Allowable { get { return _allowable; } }
            private readonly IxmeRa.Analyses.Common.GoalSpecification _allowable = new IxmeRa.Analyses.Common.GoalSpecification();

            [IxmeRa.Stdlib.Persistence.PersistMember("ParameterEstimate")]
            private BiasTask.ParameterEstimateTask _parameterEstimate = new BiasTask.ParameterEstimateTask();
            public BiasTask.ParameterEstimateTask ParameterEstimate { get { return _parameterEstimate; } set { SetOption(ref _parameterEstimate, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DifferencePlot")]
            private BiasTask.DifferencePlotTask _differencePlot = new BiasTask.DifferencePlotTask();
            public BiasTask.DifferencePlotTask DifferencePlot { get { return _differencePlot; } set { SetOption(ref _differencePlot, value); } }

        /// <summary>
        /// The bias plot the report's trueness chart shows (with the difference plot option on).
        /// </summary>
        public IxmeRa.Analyses.MSA.Plots.DifferencePlot Plot { get { return DifferencePlot == null ? null : DifferencePlot.Plot; } }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        /// <summary>
        /// The bias of each level of By with an assigned value: the mean of its results minus the
        /// assigned value. Its SE is that of the grand mean in the precision model, √(MS/N) of the
        /// outermost factor's mean square (of the results' variance without factors; exact for a
        /// balanced nested design), with that mean square's DF (CLSI EP15-A3's approach of a
        /// verification of trueness from a precision experiment).
        /// </summary>
        public List<DifferenceEstimate> Estimates
        {
            get
            {
                return Cached(() =>
                {
                    var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                    string[] names = Array.ConvertAll(c.Factors, f => f == null ? "" : f.ToString());
                    var estimates = new List<DifferenceEstimate>();
                    foreach (MeasurementData level in MeasurementData.Levels(c))
                    {
                        // Levels with no assigned value or no results are skipped, so the list may
                        // be empty, which Validate reports.
                        if (double.IsNaN(level.AssignedValue) || level.Y.Count == 0)
                            continue;
                        var vc = new PrecisionTask.VarianceComponents(level.Level, level.Y, level.Keys, names,
                            PrecisionTask.ParameterEstimateTask.ComputationMethods.Satterthwaite, 0.95, Bounds.Both);
                        // Effects[0] is taken as the outermost factor. Example: MS 0.8 over N 20
                        // results gives SE √0.04 = 0.2, with that MS's DF.
                        PrecisionTask.Effect outermost = vc.ANOVA.Effects[0];
                        estimates.Add(new DifferenceEstimate(level.Level, level.AssignedValue, vc.Mean, level.AssignedValue,
                            Math.Sqrt(outermost.MS / vc.N), outermost.DF, ParameterEstimate.ConfidenceLevelIndividual,
                            ParameterEstimate.ConfidenceBounds.Bounds, HypothesisTest, DifferenceEstimate.Allowable(Allowable, level.AssignedValue)));
                    }
                    return estimates;
                });
            }
        }

        internal void Validate()
        {
            var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
            // Checks run in order: no estimates, then too few observations, then equivalence
            // without criteria, and only the first failure is thrown. The first check points at By
            // when it is unset, otherwise at By2.
            if (Estimates.Count == 0)
                throw new PropertyException(c, c.By == null ? "By" : "By2", new Exception("Trueness needs the assigned (reference) value of each level: choose By, the samples, and By2, their assigned values (or By holding the known values)."));
            foreach (DifferenceEstimate e in Estimates)
                if (!(e.Difference.DF >= 1))
                    throw new PropertyException(c, "Y", new Exception(string.Format("Level {0} has too few observations to estimate its bias.", e.Id)));
            // Index 1 is the equivalence test, which cannot run without allowable-bias criteria.
            if (HypothesisTest != null && HypothesisTest.HypothesesIndex == 1 && !Allowable.HasCriteria)
                throw new PropertyException(c, "Y", new Exception("The equivalence test needs the allowable bias."));
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowDetail")]
            private bool _showDetail;
            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("TestId")]
            private BiasTask.TestIds _testId;
            public BiasTask.TestIds TestId { get { return _testId; } set { SetOption(ref _testId, value); } }

            public override IList<IxmeRa.Analyses.Hypotheses> HypothesesList { get { return BiasTask.DifferenceHypotheses; } }

            public Probability SignificanceLevelIndividual
            {
                // Divides α by BiasTask.LevelCount: 0.05 over 5 levels gives 0.01 each. With the
                // option off or a single level, α is unchanged.
                get { int m = BiasTask.LevelCount(Analysis); return BonferroniCorrection && m > 1 ? new Probability(SignificanceLevel / m) : SignificanceLevel; }
            }

            public bool? IsSignificant { get { return null; } }
        }
    }
}
