/*
 * Gathers the threshold choices of a ROC analysis into three optional subtasks: a decision plot,
 * an optimal threshold and a prediction at a fixed rate or threshold. Each subtask reaches back
 * through Parent to this task's Model and Prevalence, which are read from the owning RocAnalysis.
 * Each one walks every curve's table of cutoffs from Cutoffs(Prevalence) and caches its result
 * list through Cached. The four outcome costs meet the prevalence only in Cost, which feeds the
 * cost plot, the optimal threshold and the Cost column of every DecisionRow.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Diagnostic;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    /// <summary>
    /// The decision threshold: the decision plot, the prediction at a fixed FPF, TPF or threshold,
    /// the optimal threshold; the costs of the four outcomes.
    /// </summary>
    public class DecisionTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Builds one XYPlot per curve, with the cutoff on the x axis and the measures chosen by
        /// Type on the y axis.
        /// </summary>
        public class DecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                SensitivitySpecificity,
                LikelihoodRatio,
                PredictiveValue,
                Cost,
            }

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("ShowCombinedIndex")]
            private bool _showCombinedIndex;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public bool ShowCombinedIndex
            {
                get { return _showCombinedIndex; }
                set { SetOption(ref _showCombinedIndex, value); }
            }

            /// <summary>
            /// Per test, the measures of its Type against the threshold: sensitivity and
            /// specificity (with Youden's index, ShowCombinedIndex), the likelihood ratios (with the
            /// diagnostic odds ratio, ShowCombinedIndex), the predictive values or the expected cost.
            /// </summary>
            public IList<XYPlot> Plots
            {
                get
                {
                    return Cached(() =>
                    {
                        var decision = (DecisionTask)Parent;
                        return decision.Model.Curves.Select(curve =>
                        {
                            var tables = curve.Cutoffs(decision.Prevalence);
                            var plot = new XYPlot(curve.Y.Quantity.FullName, Type.ToString());
                            // Maps each cutoff table to a point (cutoff, measure) and drops NaN
                            // and infinite values, so a measure that is undefined at some cutoffs
                            // leaves a gap rather than a point; Cutoff is unboxed straight to
                            // double, so it must hold a boxed double.
                            System.Action<string, System.Func<DiagnosticAccuracy, double>> line = (label, y) =>
                                plot.AddXY(label, tables.Select(t => new PointD((double)t.Cutoff, y(t))).Where(p => !double.IsNaN(p.Y) && !double.IsInfinity(p.Y)).ToList()).LineStyle = LineStyle.ThinBlack;
                            switch (Type)
                            {
                                case Types.SensitivitySpecificity:
                                    line("Sensitivity", t => t.TP.Estimate);
                                    line("Specificity", t => t.TN.Estimate);
                                    if (ShowCombinedIndex)
                                        line("Youden's index", t => t.J.J);
                                    break;
                                case Types.LikelihoodRatio:
                                    line("LR+", t => t.LR.Positive.Estimate);
                                    line("LR-", t => t.LR.Negative.Estimate);
                                    if (ShowCombinedIndex)
                                        line("Odds ratio", t => t.OR.Estimate);
                                    break;
                                case Types.PredictiveValue:
                                    line("PV+", t => t.PV.Positive.Estimate);
                                    line("PV-", t => t.PV.Negative.Estimate);
                                    break;
                                // Cost and any value not named above take this branch.
                                default:
                                    line("Cost", t => decision.Cost(t));
                                    break;
                            }
                            // Runs once, after every line of this plot has been added.
                            plot.UpdateAxes();
                            return plot;
                        }).ToList();
                    });
                }
            }
        }

        /// <summary>
        /// Cost is the only criterion, so the threshold is always chosen by the expected cost of
        /// DecisionTask.Cost.
        /// </summary>
        public class OptimalDecisionThresholdTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Criterias
            {
                Cost,
            }

            [PersistMember("Criteria")]
            private Criterias _criteria;

            public Criterias Criteria
            {
                get { return _criteria; }
                set { SetOption(ref _criteria, value); }
            }

            /// <summary>
            /// Per test, the threshold of least expected cost (the first of equal ones).
            /// </summary>
            public IList<DecisionRow> DecisionThresholds
            {
                get
                {
                    return Cached(() =>
                    {
                        var decision = (DecisionTask)Parent;
                        return decision.Model.Curves.Select(curve =>
                        {
                            // OrderBy is stable, so among equal costs the first table in Cutoffs
                            // order wins; First throws if a curve has no cutoffs. With the default
                            // costs and prevalence 0.5, a table with TPF 0.8 and FPF 0.2 costs
                            // 0.5·0.2 + 0.5·0.2 = 0.2 and beats one with TPF 0.9 and FPF 0.4,
                            // which costs 0.05 + 0.2 = 0.25.
                            var best = curve.Cutoffs(decision.Prevalence).OrderBy(t => decision.Cost(t)).First();
                            return new DecisionRow(curve, best, decision.Cost(best));
                        }).ToList();
                    });
                }
            }
        }

        public class PredictTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ComputationMethods
            {
                TPFAtFixedFPF,
                FPFAtFixedTPF,
                AtFixedThreshold,
                FixedFPF = TPFAtFixedFPF,
                FixedTPF = FPFAtFixedTPF,
                Threshold = AtFixedThreshold,
            }

            [PersistMember("At")]
            private ComputationMethods _at;

            /// <summary>
            /// NaN marks a Value not yet entered, and Predictions stays null until one is given.
            /// </summary>
            [PersistMember("Value")]
            private double _value = double.NaN;

            public ComputationMethods At
            {
                get { return _at; }
                set { SetOption(ref _at, value); }
            }

            public double Value
            {
                get { return _value; }
                set { SetOption(ref _value, value); }
            }

            /// <summary>
            /// Per test, on its empirical ROC curve: the highest TPF with FPF at most Value, the
            /// lowest FPF with TPF at least Value, or the rates at the threshold Value.
            /// </summary>
            public IList<DecisionRow> Predictions
            {
                get
                {
                    // Tested before Cached, so nothing is computed or cached while Value is unset.
                    if (double.IsNaN(Value))
                        return null;
                    return Cached(() =>
                    {
                        var decision = (DecisionTask)Parent;
                        return decision.Model.Curves.Select(curve =>
                        {
                            var tables = curve.Cutoffs(decision.Prevalence);
                            DiagnosticAccuracy t;
                            // For a fixed threshold the curve is read at Value directly, not from
                            // the tables. For a fixed FPF of 0.1, only tables with FPF ≤ 0.1
                            // qualify, the highest sensitivity wins and a lower FPF breaks ties.
                            // For a fixed TPF, only tables with sensitivity ≥ Value qualify, the
                            // lowest FPF wins and a higher sensitivity breaks ties.
                            if (At == ComputationMethods.AtFixedThreshold)
                                t = curve.At(Value, decision.Prevalence);
                            else if (At == ComputationMethods.TPFAtFixedFPF)
                                t = tables.Where(x => x.FPF <= Value).OrderByDescending(x => x.Sensitivity).ThenBy(x => x.FPF).FirstOrDefault();
                            else
                                t = tables.Where(x => x.Sensitivity >= Value).OrderBy(x => x.FPF).ThenByDescending(x => x.Sensitivity).FirstOrDefault();
                            // A curve with no qualifying table gives no row and is filtered out,
                            // so the list can hold fewer rows than there are curves.
                            return t == null ? null : new DecisionRow(curve, t, decision.Cost(t));
                        }).Where(r => r != null).ToList();
                    });
                }
            }
        }

        /// <summary>
        /// A test's rates at a threshold.
        /// </summary>
        public class DecisionRow
        {
            /// <summary>
            /// Copies the table's cutoff and rates at construction, so a row keeps these values
            /// apart from the table.
            /// </summary>
            internal DecisionRow(DiagnosticModel.Curve curve, DiagnosticAccuracy table, double cost)
            {
                Curve = curve;
                Cutoff = table.Cutoff;
                Sensitivity = table.Sensitivity;
                FPF = table.FPF;
                Cost = cost;
            }

            public DiagnosticModel.Curve Curve { get; private set; }
            public object Cutoff { get; private set; }
            public double Sensitivity { get; private set; }
            public double FPF { get; private set; }
            public double Cost { get; private set; }
        }

        [PersistMember("DecisionPlot")]
        private DecisionPlotTask _decisionPlot;

        [PersistMember("OptimalThreshold")]
        private OptimalDecisionThresholdTask _optimalThreshold;

        [PersistMember("Prediction")]
        private PredictTask _prediction;

        /// <summary>
        /// With the defaults (TP and TN cost 0, FP and FN cost 1), Cost reduces to π(1 - TPF) + (1
        /// - π) FPF, the expected fraction of cases misclassified.
        /// </summary>
        [PersistMember("CostTP")]
        private double _costTP;

        [PersistMember("CostTN")]
        private double _costTN;

        [PersistMember("CostFP")]
        private double _costFP = 1;

        [PersistMember("CostFN")]
        private double _costFN = 1;

        public DecisionPlotTask DecisionPlot
        {
            get { return _decisionPlot; }
            set { SetOption(ref _decisionPlot, value); }
        }

        public OptimalDecisionThresholdTask OptimalThreshold
        {
            get { return _optimalThreshold; }
            set { SetOption(ref _optimalThreshold, value); }
        }

        public PredictTask Prediction
        {
            get { return _prediction; }
            set { SetOption(ref _prediction, value); }
        }

        public double CostTP
        {
            get { return _costTP; }
            set { SetOption(ref _costTP, value); }
        }

        public double CostTN
        {
            get { return _costTN; }
            set { SetOption(ref _costTN, value); }
        }

        public double CostFP
        {
            get { return _costFP; }
            set { SetOption(ref _costFP, value); }
        }

        public double CostFN
        {
            get { return _costFN; }
            set { SetOption(ref _costFN, value); }
        }

        /// <summary>
        /// The costs are asked for by the cost plot and the optimal threshold.
        /// </summary>
        public bool AreCostsRequired
        {
            // && binds tighter than ||, so any optimal threshold asks for costs, while a decision
            // plot asks for them only when it is of the Cost type.
            get { return OptimalThreshold != null || DecisionPlot != null && DecisionPlot.Type == DecisionPlotTask.Types.Cost; }
        }

        public bool IsPrevalenceRequired
        {
            // Predictive values and costs both depend on the prevalence; sensitivity, specificity
            // and likelihood ratios do not.
            get { return AreCostsRequired || DecisionPlot != null && DecisionPlot.Type == DecisionPlotTask.Types.PredictiveValue; }
        }

        internal DiagnosticModel Model
        {
            // Owner must be a RocAnalysis; any other owner makes this cast throw
            // InvalidCastException.
            get { return ((Tasks.RocAnalysis)Owner).Model; }
        }

        /// <summary>
        /// The prevalence of the costs and predictive values: the prior probability, else the sample's.
        /// </summary>
        public double Prevalence
        {
            get { return ((Tasks.RocAnalysis)Owner).Prevalence; }
        }

        /// <summary>
        /// The expected cost per case of deciding at a threshold (Metz 1978):
        /// π (TPF C_TP + (1 - TPF) C_FN) + (1 - π) (FPF C_FP + (1 - FPF) C_TN).
        /// </summary>
        internal double Cost(DiagnosticAccuracy t)
        {
            // Prevalence 0.2 with TPF 0.9, FPF 0.3 and the default costs gives 0.2·(0.1·1) +
            // 0.8·(0.3·1) = 0.02 + 0.24 = 0.26.
            double p = Prevalence;
            return p * (t.Sensitivity * CostTP + (1 - t.Sensitivity) * CostFN) + (1 - p) * (t.FPF * CostFP + (1 - t.FPF) * CostTN);
        }
    }
}
