/*
 * Computes the nonlinearity at each level from the shared Fit task's fits and turns each into a
 * DifferenceEstimate carrying an interval, an allowable limit and a t test or an equivalence test.
 * Estimates reads the Fitted result and compares the linear fit at each assigned value with the
 * level mean or the nonlinear fit. It passes along the confidence options of ParameterEstimate,
 * the HypothesisTest and the allowable goal. Validate checks that there are enough levels and, for
 * the equivalence test, an allowable nonlinearity.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class LinearityTask : IxmeRa.Analyses.Analysis.Task
    {
        public LinearityTask()
        {
            Adopt(_parameterEstimate);
        }

            public IxmeRa.Analyses.Common.GoalSpecification Allowable { get { return _allowable; } }
            private readonly IxmeRa.Analyses.Common.GoalSpecification _allowable = new IxmeRa.Analyses.Common.GoalSpecification();

            [IxmeRa.Stdlib.Persistence.PersistMember("HypothesisTest")]
            private HypothesisTestTask _hypothesisTest;
            public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ParameterEstimate")]
            private BiasTask.ParameterEstimateTask _parameterEstimate = new BiasTask.ParameterEstimateTask();
            public BiasTask.ParameterEstimateTask ParameterEstimate { get { return _parameterEstimate; } set { SetOption(ref _parameterEstimate, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("DifferencePlot")]
            private BiasTask.DifferencePlotTask _differencePlot;
            public BiasTask.DifferencePlotTask DifferencePlot { get { return _differencePlot; } set { SetOption(ref _differencePlot, value); } }

        /// <summary>
        /// The nonlinearity at each level with an assigned value: d = Y1 − Y0, Y0 the linear fit of
        /// the results on the assigned values (the analysis' Fit task, which the pane's fit options
        /// edit) at the level. With the fit
        /// type Linear, Y1 is the level's mean and Var(d) = σ²(1/n − h), h the linear fit's
        /// leverage x'(X'X)⁻¹x at the level and σ² the pure error (within-level) mean square; with a
        /// nonlinear fit (FitP), Y1 is that fit and Var(d) = σ²(h_P − h), σ² its error mean square
        /// (the linear model is nested in the polynomial one). Without a nonlinear fit chosen the
        /// nonlinearity is 0 (CLSI EP06-A: the linear fit is adequate).
        /// </summary>
        public List<DifferenceEstimate> Estimates
        {
            get
            {
                return Cached(() =>
                {
                    var estimates = new List<DifferenceEstimate>();
                    FitTask fitTask = ((MeasurementSystemAnalysisController.Analysis)Analysis).QuantitativeAnalysis.Fit;
                    FitTask.Fitted fitted = fitTask == null ? null : fitTask.Compute();
                    // With no Fit task, or too few points for a linear fit, the list is empty, and
                    // Validate then reports it.
                    if (fitted == null || fitted.Linear == null)
                        return estimates;
                    double pureSS;
                    int pureDF;
                    // The pure error comes from the linear fit's data, the same points every fit
                    // uses, so one value serves every level.
                    fitted.Linear.Fit.PureError(out pureSS, out pureDF);
                    foreach (MeasurementData level in fitted.Levels)
                    {
                        double h, hp, y1, se, df;
                        double y0 = fitted.Linear.Predict(level.AssignedValue, out h);
                        // Compute gives these fit types no FitP, so the level mean is compared
                        // with the linear fit directly.
                        if (fitTask.FitType == FitTask.FitTypes.Linear || fitTask.FitType == FitTask.FitTypes.LinearThroughOrigin || fitTask.FitType == FitTask.FitTypes.Curvilinear)
                        {
                            y1 = level.Mean;
                            // Level-means mode has one point per level, so the fit's own error MS
                            // and DFE stand in for the pure error, as they also do when there are
                            // no repeated results.
                            double s2 = fitTask.YData == FitTask.YDataPoints.Mean || pureDF == 0 ? fitted.Linear.Fit.MSe : pureSS / pureDF;
                            df = fitTask.YData == FitTask.YDataPoints.Mean || pureDF == 0 ? fitted.Linear.Fit.DFE : pureDF;
                            // The factor is 1 − h when a level mean is a single point and 1/n − h
                            // when the fit used all n results, clamped at 0 against rounding; e.g.
                            // MSe 0.04 and h 0.3 in level-means mode give SE = √(0.04·0.7) ≈
                            // 0.167.
                            se = Math.Sqrt(s2 * Math.Max(0, (fitTask.YData == FitTask.YDataPoints.Mean ? 1 : 1.0 / level.Y.Count) - h));
                        }
                        else if (fitted.FitP != null)
                        {
                            y1 = fitted.FitP.Predict(level.AssignedValue, out hp);
                            // hp − h is the variance factor of the gap between the nested fits,
                            // clamped at 0 as above.
                            se = Math.Sqrt(fitted.FitP.Fit.MSe * Math.Max(0, hp - h));
                            df = fitted.FitP.Fit.DFE;
                        }
                        else
                        {
                            // With no nonlinear fit chosen, d is 0, and the NaN SE and DF leave
                            // the estimate with no interval and no test.
                            y1 = y0;
                            se = double.NaN;
                            df = double.NaN;
                        }
                        // The allowable limit is taken at y0, the linear fit's value at the level,
                        // so a relative goal scales with the fitted value rather than with the
                        // assigned value.
                        estimates.Add(new DifferenceEstimate(level.Level, level.AssignedValue, y1, y0, se, df, ParameterEstimate.ConfidenceLevelIndividual,
                            ParameterEstimate.ConfidenceBounds.Bounds, HypothesisTest, DifferenceEstimate.Allowable(Allowable, y0)));
                    }
                    return estimates;
                });
            }
        }

        internal void Validate()
        {
            var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
            // Fewer than 3 estimates also covers the empty list; the error points at By when it is
            // unset, otherwise at By2.
            if (Estimates.Count < 3)
                throw new PropertyException(c, c.By == null ? "By" : "By2", new Exception("Linearity needs at least 3 levels with assigned values: choose By, the levels, and By2, their assigned values (or By holding the known values)."));
            // HypothesesIndex 1 selects the TOST equivalence test in DifferenceEstimate, and that
            // test needs an allowable difference.
            if (HypothesisTest != null && HypothesisTest.HypothesesIndex == 1 && !Allowable.HasCriteria)
                throw new PropertyException(c, "Y", new Exception("The equivalence test needs the allowable nonlinearity."));
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            public override IList<IxmeRa.Analyses.Hypotheses> HypothesesList { get { return BiasTask.DifferenceHypotheses; } }

            public Probability SignificanceLevelIndividual
            {
                // The Bonferroni correction divides the level by the count from
                // BiasTask.LevelCount, e.g. 0.05 over 5 levels gives 0.01; with one level, or with
                // the option off, the level is unchanged.
                get { int m = BiasTask.LevelCount(Analysis); return BonferroniCorrection && m > 1 ? new Probability(SignificanceLevel / m) : SignificanceLevel; }
            }

            /// <summary>
            /// Always null; each DifferenceEstimate carries its own test.
            /// </summary>
            public bool? IsSignificant { get { return null; } }

            [IxmeRa.Stdlib.Persistence.PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowDetail")]
            private bool _showDetail;
            public bool ShowDetail { get { return _showDetail; } set { SetOption(ref _showDetail, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("TestId")]
            private BiasTask.TestIds _testId;
            public BiasTask.TestIds TestId { get { return _testId; } set { SetOption(ref _testId, value); } }

        }
    }
}
