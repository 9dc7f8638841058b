/*
 * Reads the DiagnosticModel of the owning RocAnalysis and turns its curves into report items: one
 * AUC row per curve, the ROC plot, and contrasts between curves. One DelongDelongClarkePearson
 * object is built from each curve's positive and negative values and the model's pairing. The
 * per-curve estimators, the contrasts and the covariance matrix all share it, so they rest on the
 * same variance estimates. Each option sits in a field persisted under its own key and is changed
 * through SetOption. An optional subtask left null turns its output off (no interval level, no
 * test). Computed lists and the plot are obtained through Cached.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Diagnostic;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    /// <summary>
    /// The empirical ROC curves and their areas (AUCs, the Wilcoxon-Mann-Whitney θ with the
    /// DeLong-DeLong-Clarke-Pearson variance): the estimate with its Wald interval
    /// (ParameterEstimate), the Z test against no discrimination (HypothesisTest), the plot
    /// (ROCPlot) and the comparison of the tests' AUCs (Comparison).
    /// </summary>
    public class AUCTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ROCPlot")]
        private ROCPlotTask _rocPlot;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("Comparison")]
        private ComparisonTask _comparison;

        [PersistMember("ShowCovarianceMatrix")]
        private bool _showCovarianceMatrix;

        public ROCPlotTask ROCPlot
        {
            get { return _rocPlot; }
            // SetOption assigns the subtask; a null subtask turns its part off, as the null checks
            // in AUCs and Comparisons show.
            set { SetOption(ref _rocPlot, value); }
        }

        public ParameterEstimateTask ParameterEstimate
        {
            get { return _parameterEstimate; }
            set { SetOption(ref _parameterEstimate, value); }
        }

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        public ComparisonTask Comparison
        {
            get { return _comparison; }
            set { SetOption(ref _comparison, value); }
        }

        public bool ShowCovarianceMatrix
        {
            get { return _showCovarianceMatrix; }
            set { SetOption(ref _showCovarianceMatrix, value); }
        }

        /// <summary>
        /// Casts Owner to RocAnalysis; an owner of any other type makes this throw
        /// InvalidCastException.
        /// </summary>
        internal DiagnosticModel Model
        {
            get { return ((Tasks.RocAnalysis)Owner).Model; }
        }

        internal DelongDelongClarkePearson DeLong
        {
            // Position i in both lists is curve i of Model.Curves, which is how AUCs and
            // Comparisons address a curve by index.
            get { return Cached(() => new DelongDelongClarkePearson(Model.Curves.Select(c => c.Positives).ToList(), Model.Curves.Select(c => c.Negatives).ToList(), Model.Paired)); }
        }

        /// <summary>
        /// One row per curve: its name, AUC and test.
        /// </summary>
        public IList<AUCRow> AUCs
        {
            get
            {
                return Cached(() => Model.Curves.Select((c, i) =>
                {
                    // With no ParameterEstimate subtask the level is ConfidenceLevel.NaN and the
                    // bounds Both, so every row still gets an estimator.
                    var estimate = new DelongDelongClarkePearson.AUCEstimator(DeLong, i, ParameterEstimate == null ? ConfidenceLevel.NaN : ParameterEstimate.ConfidenceLevel,
                        ParameterEstimate == null ? Bounds.Both : ParameterEstimate.ConfidenceBounds.Bounds);
                    // The test is made against HypothesizedValue (0.5 by default) in the chosen H1
                    // direction; without a HypothesisTest subtask the row's Test is null.
                    return new AUCRow(c.Name, estimate, HypothesisTest == null ? null : estimate.Test(HypothesisTest.Hypotheses.H1Direction, HypothesisTest.HypothesizedValue));
                }).ToList());
            }
        }

        /// <summary>
        /// Read-only row built in AUCs; Test is null when no hypothesis test is requested.
        /// </summary>
        public class AUCRow
        {
            internal AUCRow(string name, DelongDelongClarkePearson.AUCEstimator estimate, ZTest test)
            {
                Name = name;
                Estimate = estimate;
                Test = test;
            }

            public string Name { get; private set; }
            public DelongDelongClarkePearson.AUCEstimator Estimate { get; private set; }
            public ZTest Test { get; private set; }
        }

        /// <summary>
        /// The comparison of the AUCs of the tests (paired: on the same cases, the DeLong
        /// covariance; independent: covariance 0), all pairs or each against the standard.
        /// </summary>
        public class ComparisonTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Single estimator choice, used as the type argument of the comparison's
            /// ParameterEstimateTask.
            /// </summary>
            public enum ComparisonEstimators
            {
                DeLong,
            }

            public enum Contrasts
            {
                AllPairs,
                AgainstStandard,
            }

            [PersistMember("Contrast")]
            private Contrasts _contrast;

            [PersistMember("ControlGroup")]
            private string _controlGroup;

            [PersistMember("ParameterEstimate")]
            private ParameterEstimateTask _parameterEstimate;

            [PersistMember("HypothesisTest")]
            private HypothesisTestTask _hypothesisTest;

            public Contrasts Contrast
            {
                get { return _contrast; }
                set { SetOption(ref _contrast, value); }
            }

            /// <summary>
            /// The standard test the others are compared with (AgainstStandard); the first by default.
            /// </summary>
            public object ControlGroup
            {
                // A stored name no longer among the curves' names falls back to the first name, or
                // to null when there are none; the stored value itself is kept.
                get { var list = ControlGroupsList; return list.Contains(_controlGroup) ? _controlGroup : list.FirstOrDefault(); }
                // Stores the value's text, so any object whose ToString is a curve name selects
                // that curve; null stays null.
                set { SetOption(ref _controlGroup, value?.ToString()); }
            }

            public IList<string> ControlGroupsList
            {
                // Gives an empty list instead of null when there is no parent or model yet.
                get { return AUCTask?.Model?.Names ?? new List<string>(); }
            }

            public ParameterEstimateTask ParameterEstimate
            {
                get { return _parameterEstimate; }
                set { SetOption(ref _parameterEstimate, value); }
            }

            public HypothesisTestTask HypothesisTest
            {
                get { return _hypothesisTest; }
                set { SetOption(ref _hypothesisTest, value); }
            }

            /// <summary>
            /// Parent cast through which the comparison reads Model, DeLong and
            /// ShowCovarianceMatrix.
            /// </summary>
            AUCTask AUCTask
            {
                get { return (AUCTask)Parent; }
            }

            /// <summary>
            /// Each contrast θ_r - θ_s: all pairs r &lt; s, or each test against the standard.
            /// </summary>
            public IList<ComparisonRow> Comparisons
            {
                get
                {
                    return Cached(() =>
                    {
                        var names = AUCTask.Model.Names;
                        var pairs = new List<int[]>();
                        // ControlGroup returns a listed name or null, so standard is a valid index
                        // whenever names is nonempty; with no names IndexOf gives -1 and no pair
                        // is built.
                        int standard = names.IndexOf((string)ControlGroup);
                        // Pairs r < s in row order, e.g. with three curves (0,1), (0,2), (1,2);
                        // under AgainstStandard this loop adds nothing.
                        for (int r = 0; r < names.Count; r++)
                            for (int s = r + 1; s < names.Count; s++)
                                if (Contrast == Contrasts.AllPairs)
                                    pairs.Add(new[] { r, s });
                        // Each other curve against the standard, standard second so the difference
                        // is θ_r - θ_standard; with three curves and standard 1: (0,1), (2,1).
                        if (Contrast == Contrasts.AgainstStandard)
                            pairs.AddRange(Enumerable.Range(0, names.Count).Where(r => r != standard).Select(r => new[] { r, standard }));
                        // Read once, outside the per-pair lambda, so every contrast uses the same
                        // level and bounds; NaN and Both when there is no ParameterEstimate.
                        var level = ParameterEstimate == null ? ConfidenceLevel.NaN : ParameterEstimate.ConfidenceLevel;
                        var bounds = ParameterEstimate == null ? Bounds.Both : ParameterEstimate.ConfidenceBounds.Bounds;
                        return pairs.Select(p =>
                        {
                            var contrast = new DelongDelongClarkePearson.SimpleContrast(AUCTask.DeLong, p[0], p[1], level, bounds);
                            HypothesisTest test = null;
                            // HypothesesIndex follows the order of HypothesesList: 1 is
                            // equivalence within ±EpsilonValue, 2 is noninferiority by
                            // EpsilonValue, any other index the equality test in the H1 direction.
                            if (HypothesisTest != null)
                                test = HypothesisTest.HypothesesIndex == 1 ? (HypothesisTest)contrast.EquivalenceTest(HypothesisTest.EpsilonValue)
                                    : HypothesisTest.HypothesesIndex == 2 ? contrast.NonInferiorityTest(HypothesisTest.EpsilonValue)
                                    : contrast.Test(HypothesisTest.Hypotheses.H1Direction);
                            // The label puts the first index's name first, matching the sign of
                            // the difference, e.g. "A - B" for θ_A - θ_B.
                            return new ComparisonRow(names[p[0]] + " - " + names[p[1]], contrast.Difference, test);
                        }).ToList();
                    });
                }
            }

            /// <summary>
            /// The covariance of the AUC estimates, when ShowCovarianceMatrix.
            /// </summary>
            public double[,] CovarianceMatrix
            {
                // The switch lives on the parent AUCTask, not on this subtask; without it the
                // result is null.
                get { return AUCTask.ShowCovarianceMatrix ? AUCTask.DeLong.Covariance : null; }
            }

            /// <summary>
            /// Read-only row built in Comparisons; Test is null when no hypothesis test is
            /// requested.
            /// </summary>
            public class ComparisonRow
            {
                internal ComparisonRow(string name, DelongDelongClarkePearson.DifferenceEstimator difference, HypothesisTest test)
                {
                    Name = name;
                    Difference = difference;
                    Test = test;
                }

                public string Name { get; private set; }
                public DelongDelongClarkePearson.DifferenceEstimator Difference { get; private set; }
                public HypothesisTest Test { get; private set; }
            }

            /// <summary>
            /// Equality (δ = 0), equivalence within ±ε, or noninferiority by ε (δ = θ_r - θ_s).
            /// </summary>
            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.TestIds>
            {
                /// <summary>
                /// Default margin ε = 0.05 in AUC units, used by both equivalence and
                /// noninferiority.
                /// </summary>
                [PersistMember("EpsilonValue")]
                private double _epsilonValue = 0.05;

                public double EpsilonValue
                {
                    get { return _epsilonValue; }
                    set { SetOption(ref _epsilonValue, value); }
                }

                public override IList<Hypotheses> HypothesesList
                {
                    get
                    {
                        // Order matters: Comparisons chooses the test by position in this list (0
                        // equality, 1 equivalence, 2 noninferiority).
                        return new[]
                        {
                            new Hypotheses(H1.TwoTailedNotEqual, "δ = 0", "δ ≠ 0"),
                            new Hypotheses(H1.TwoTailedNotEqual, "|δ| ≥ ε", "|δ| < ε"),
                            new Hypotheses(H1.OneTailedGreaterThan, "δ ≤ -ε", "δ > -ε"),
                        };
                    }
                }
            }

            public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.ComparisonEstimators>
            {
            }

            public enum TestIds
            {
                TestZ,
                /// <summary>
                /// ScoreZ is another name for the same value as TestZ.
                /// </summary>
                ScoreZ = TestZ,
            }
        }

        public enum Estimators
        {
            WilcoxonMannWhitney,
        }

        /// <summary>
        /// Z test of the AUC against HypothesizedValue (½, no discrimination).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.TestIds>
        {
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue = 0.5;

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set
                {
                    // Raises the notice for HypothesesList only when SetOption reports a change,
                    // because those labels embed the value's text.
                    if (SetOption(ref _hypothesizedValue, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            public override IList<Hypotheses> HypothesesList
            {
                // Rebuilt on every read from the current value's ToString, so the labels follow
                // HypothesizedValue, e.g. 0.5 gives hypotheses about AUC against "0.5".
                get { return Hypotheses.Directional("AUC", HypothesizedValue.ToString()); }
            }
        }

        /// <summary>
        /// The AUC's interval: Wald, θ ± z SE with the DeLong SE (Symbolic).
        /// </summary>
        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.Estimators, IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Symbolic,
            }
        }

        /// <summary>
        /// The empirical ROC curve of each test: (FPF, TPF) at every threshold, from (0, 0) to
        /// (1, 1); the no-discrimination diagonal when ShowNoDiscrimination.
        /// </summary>
        public class ROCPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum AxesTypes
            {
                TPF_vs_FPF,
                TPF_vs_FPF_and_FNF_vs_TNF,
            }

            public enum Types
            {
                TPF_vs_FPF,
            }

            [PersistMember("Axes")]
            private AxesTypes _axes;

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("ShowNoDiscrimination")]
            private bool _showNoDiscrimination;

            public AxesTypes Axes
            {
                get { return _axes; }
                set { SetOption(ref _axes, value); }
            }

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public bool ShowNoDiscrimination
            {
                get { return _showNoDiscrimination; }
                set { SetOption(ref _showNoDiscrimination, value); }
            }

            public Plots.ROCPlot ROCPlot
            {
                get
                {
                    return Cached(() =>
                    {
                        var plot = new Plots.ROCPlot();
                        // One XY series per curve, named after it, in Model.Curves order.
                        foreach (var curve in ((AUCTask)Parent).Model.Curves)
                        {
                            // Cutoffs gets NaN for prevalence since only FPF and sensitivity are
                            // read here; the list is reversed and put after (0, 0), so the last
                            // cutoff Cutoffs returns becomes the second point.
                            var points = new[] { new PointD(0, 0) }.Concat(curve.Cutoffs(double.NaN).Select(t => new PointD(t.FPF, t.Sensitivity)).Reverse()).ToList();
                            var xy = plot.AddXY(curve.Name, points);
                            xy.LineStyle = LineStyle.ThinBlack;
                        }
                        // Left unset when ShowNoDiscrimination is off, so the plot keeps its own
                        // identity-line setting.
                        if (ShowNoDiscrimination)
                            plot.IdentityLine = Statistics.Plots.XYPlot.IdentityLineTypes.IdentitySquare;
                        // Both axes are fixed to 0..1, the range of a fraction, instead of being
                        // scaled to the data.
                        plot.XAxis.SetScale(0, 1);
                        plot.YAxis.SetScale(0, 1);
                        return plot;
                    });
                }
            }
        }

        public enum TestIds
        {
            Z,
            /// <summary>
            /// ScoreZ is another name for the same value as Z.
            /// </summary>
            ScoreZ = Z,
        }
    }
}
