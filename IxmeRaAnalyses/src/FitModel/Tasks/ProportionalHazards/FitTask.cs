/*
 * Exposes the report options of a Cox proportional hazards fit and the results built from them:
 * parameter estimates, the model equation, the covariance matrix, fitted survival curves and
 * variable descriptives. Each computed property finds its owning ProportionalHazardsAnalysis
 * through Of and reads that analysis's cached ProportionalHazardFit. It returns null when there is
 * no analysis or no fit, so these classes store only options, never results. FitTask owns a
 * FitEstimatesTask from the start, but its survival plot task stays null until one is assigned.
 * Every option setter goes through SetOption.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    /// <summary>
    /// The fit: its estimates, the fitted survival function and the descriptives of its variables.
    /// </summary>
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Made eagerly, so a new FitTask always has an estimates section until the property is set
        /// to null.
        /// </summary>
        [PersistMember("FitEstimates")]
        private FitEstimatesTask _fitEstimates = new FitEstimatesTask();

        public FitTask()
        {
            // A task made here is attached to this one, as SetOption would attach it.
            Adopt(_fitEstimates);
        }

        /// <summary>
        /// Null in a new FitTask; ResetDefaultTasks assigns one for the default report.
        /// </summary>
        [PersistMember("SurvivalFunctionPlot")]
        private SurvivaFunctionPlotTask _survivalFunctionPlot;

        /// <summary>
        /// Off by default, which keeps ByVariable null until it is switched on.
        /// </summary>
        [PersistMember("ShowUnivariateDescriptives")]
        private bool _showUnivariateDescriptives;

        public FitEstimatesTask FitEstimates { get { return _fitEstimates; } set { SetOption(ref _fitEstimates, value); } }
        public SurvivaFunctionPlotTask SurvivalFunctionPlot { get { return _survivalFunctionPlot; } set { SetOption(ref _survivalFunctionPlot, value); } }
        public bool ShowUnivariateDescriptives { get { return _showUnivariateDescriptives; } set { SetOption(ref _showUnivariateDescriptives, value); } }

        /// <summary>
        /// The summary of the time and of each quantitative variable of the model over the fit's cases.
        /// </summary>
        public List<Logistic.FitTask.VariableDescriptives> ByVariable
        {
            get
            {
                var hazards = ProportionalHazardsAnalysis.Of(this);
                // Returns null unless the option is on and the analysis has Data; the descriptives
                // cover Data's cases, with the controller's Y as the time.
                return ShowUnivariateDescriptives && hazards?.Data != null ? Logistic.FitTask.VariableDescriptives.Of(hazards.Data, hazards.Controller.Y) : null;
            }
        }

        /// <summary>
        /// The report's "Fit" row: the model and the method.
        /// </summary>
        public string FitError
        {
            // The text is fixed; it only depends on whether the analysis produced a fit.
            get { return ProportionalHazardsAnalysis.Of(this)?.ProportionalHazardFit == null ? null : "Cox proportional hazards, partial likelihood (Breslow's ties)"; }
        }

        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("ShowModelEquation")]
            private bool _showModelEquation;

            /// <summary>
            /// The only display option that is on by default.
            /// </summary>
            [PersistMember("ShowParameterEstimates")]
            private bool _showParameterEstimates = true;

            [PersistMember("ShowCovarianceMatrix")]
            private bool _showCovarianceMatrix;

            [PersistMember("ExpandedParameterEstimates")]
            private bool _expandedParameterEstimates;

            /// <summary>
            /// A 95% level by default; ParameterEstimates also falls back to 0.95 if the level is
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
            /// Resolves the fit through the owner chain on every read, so it picks up refits
            /// without caching anything here.
            /// </summary>
            private IxmeRa.Statistics.Survival.ProportionalHazardFit ProportionalHazardFit
            {
                get { return ProportionalHazardsAnalysis.Of(this)?.ProportionalHazardFit; }
            }

            /// <summary>
            /// h(t) = h0(t) exp(b1 X1 + ...), the estimates to 4 significant figures.
            /// </summary>
            public string ModelEquation
            {
                get
                {
                    var fit = ProportionalHazardFit;
                    // The linear predictor text comes from the logistic task's Equation helper,
                    // using the Cox coefficients and predictor names; with coefficients 0.5 and
                    // -1.2 the result reads like "h(t) = h0(t) exp(0.5 X1 - 1.2 X2)", with no
                    // intercept.
                    return fit == null ? null : "h(t) = h0(t) exp(" + Logistic.FitTask.FitEstimatesTask.Equation(fit.Coefficients, fit.Model.PredictorNames, false) + ")";
                }
            }

            /// <summary>
            /// Null unless the option is on and a fit exists.
            /// </summary>
            public double[,] CovarianceMatrix { get { return ShowCovarianceMatrix ? ProportionalHazardFit?.CovarianceMatrix : null; } }

            /// <summary>
            /// One row per parameter: estimate (log hazard ratio) with Wald CI and SE, Wald Z test of β = 0.
            /// </summary>
            public List<Logistic.FitTask.Parameter> ParameterEstimates
            {
                get
                {
                    var fit = ProportionalHazardFit;
                    if (fit == null)
                        return null;
                    // An unspecified level falls back to 95%, so the Wald intervals always have a
                    // level.
                    ConfidenceLevel level = ParameterConfidenceLevel.IsSpecified ? ParameterConfidenceLevel : 0.95;
                    // With no hypothesis task or no chosen hypotheses, the test is two-tailed.
                    H1 h1 = HypothesisTest?.Hypotheses?.H1Direction ?? H1.TwoTailedNotEqual;
                    // Builds one row per parameter index 0..P-1, so P = 3 gives three rows; the
                    // predictor names are indexed in the same order as the fit's columns.
                    return Enumerable.Range(0, fit.P).Select(j => new Logistic.FitTask.Parameter(HypothesisTest, fit.Model.PredictorNames[j], fit.Estimate(j, level), fit.SE(j), fit.Test(j, h1))).ToList();
                }
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
                public override IList<Hypotheses> HypothesesList
                {
                    // Offers three choices about β against 0: two-tailed first, then less-than,
                    // then greater-than.
                    get { return Hypotheses.Directional("β", "0"); }
                }
            }
        }

        /// <summary>
        /// The fitted survival function S(t) = exp(-H0(t) e^(x'b)) at the covariates' means (or the
        /// baseline, x = 0), with its table of Breslow's cumulative hazards at the event times.
        /// </summary>
        public class SurvivaFunctionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [PersistMember("Type")]
            private Types _type = Types.AtMean;

            [PersistMember("ShowSurvivalFnTable")]
            private bool _showSurvivalFnTable;

            public Types Type { get { return _type; } set { SetOption(ref _type, value); } }
            public bool ShowSurvivalFnTable { get { return _showSurvivalFnTable; } set { SetOption(ref _showSurvivalFnTable, value); } }

            public IxmeRa.Statistics.Plots.SurvivalPlot Plot
            {
                get
                {
                    var hazards = ProportionalHazardsAnalysis.Of(this);
                    var fit = hazards?.ProportionalHazardFit;
                    if (fit == null)
                        return null;
                    // Baseline uses the cumulative hazard at x = 0; any other type uses the hazard
                    // at the covariates' means.
                    double[] h = Type == Types.Baseline ? fit.BaselineCumulativeHazard : fit.CumulativeHazardAtMeans;
                    // Cases whose time is not an event are passed to the curve as its censored
                    // times.
                    var censored = Enumerable.Range(0, fit.N).Where(i => !fit.IsEvent[i]).Select(i => fit.Time[i]);
                    // Survival is derived as S = exp(-H) at each event time; for example, H =
                    // 0.693 gives S ≈ 0.5.
                    var fn = new IxmeRa.Statistics.Plots.SurvivalPlot.SurvivalFn(Type == Types.Baseline ? "Baseline" : "At the means", fit.EventTimes, h.Select(v => System.Math.Exp(-v)), censored, ConfidenceLevel.NaN);
                    // The plot is titled with Y's name and holds a single curve.
                    return new IxmeRa.Statistics.Plots.SurvivalPlot(hazards.Controller.Y.ToString(), new[] { fn });
                }
            }

            public List<SurvivalRow> SurvivalTable
            {
                get
                {
                    var fit = ProportionalHazardsAnalysis.Of(this)?.ProportionalHazardFit;
                    if (fit == null)
                        return null;
                    // One row per event time k, pairing the at-means and baseline hazards
                    // regardless of Type; this relies on both hazard arrays being indexed like
                    // EventTimes.
                    return Enumerable.Range(0, fit.EventTimes.Length).Select(k => new SurvivalRow
                    {
                        Mean = new SurvivalPoint(fit.EventTimes[k], fit.CumulativeHazardAtMeans[k]),
                        Baseline = new SurvivalPoint(fit.EventTimes[k], fit.BaselineCumulativeHazard[k])
                    }).ToList();
                }
            }

            public class SurvivalRow
            {
                public SurvivalPoint Mean { get; internal set; }
                public SurvivalPoint Baseline { get; internal set; }
            }

            /// <summary>
            /// A time with its cumulative hazard H and survival probability S = e^-H.
            /// </summary>
            public class SurvivalPoint
            {
                internal SurvivalPoint(double time, double h)
                {
                    Time = time;
                    H = h;
                }

                public double Time { get; private set; }
                public double H { get; private set; }
                /// <summary>
                /// Computed on read from H; H = 0 gives S = 1.
                /// </summary>
                public double S { get { return System.Math.Exp(-H); } }
            }

            public enum Types
            {
                Baseline,
                AtMean,
                /// <summary>
                /// An alias with the same value as AtMean, so the two names compare and store as
                /// equal.
                /// </summary>
                Reference = AtMean,
            }
        }
    }
}
