/*
 * Tests and estimates how the shares of Y's categories differ across X's groups, and draws the
 * mosaic of X by Y. Everything reads the owning CategoricalAnalysis's contingency table and
 * derives two count arrays from it. Counts holds every group by every category and feeds the X²
 * and G² tests. EventCounts collapses the first two groups to the chosen event against all other
 * categories, for the Fisher and score Z tests and the Newcombe interval. The event and comparison
 * order chosen in the estimate subtask also shape that 2 × 2 table. Validate delegates to the test
 * and estimate subtasks.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Categorical
{
    /// <summary>
    /// The comparison of the groups' proportions: a test of independence of X and Y (Pearson's
    /// X², the likelihood ratio G²; for 2 × 2 tables Fisher's exact and the score Z test), an
    /// estimate of two groups' difference of the proportion of an event category of Y, and the
    /// mosaic plot.
    /// </summary>
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            OddsRatio,
            ProportionDifference,
            ProportionRatio,
            Ratio,
            WaldConfidenceInterval,
            AgrestiCoullConfidenceInterval,
            ExactConfidenceInterval,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds>
        {
            [PersistMember("ShowExpected")]
            private bool _showExpected;

            [PersistMember("ShowResidual")]
            private bool _showResidual;

            public bool ShowExpected
            {
                get { return _showExpected; }
                set { SetOption(ref _showExpected, value); }
            }

            public bool ShowResidual
            {
                get { return _showResidual; }
                set { SetOption(ref _showResidual, value); }
            }

            ProportionsTask Proportions
            {
                get { return (ProportionsTask)Parent; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    // The two-group tests state directional hypotheses about the difference
                    // between the first two groups' proportions, named in table order. The other
                    // tests get the single two-tailed independence hypothesis.
                    if (TestId == TestIds.FisherExact || TestId == TestIds.ScoreZ)
                        return Hypotheses.Directional("π" + Proportions.GroupName(0) + " − π" + Proportions.GroupName(1), "0");
                    return new[] { new Hypotheses(H1.TwoTailedNotEqual, "X and Y independent", "X and Y associated", "The proportions of Y are the same in every group", "The proportions of Y differ between groups") };
                }
            }

            public HypothesisTest Test
            {
                get
                {
                    return Cached<HypothesisTest>(() =>
                    {
                        var counts = Proportions.Counts;
                        if (counts == null)
                            return null;
                        // With no hypotheses chosen, the test is two-tailed.
                        var h1 = Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction;
                        switch (TestId)
                        {
                            // Fisher and score Z take the collapsed 2 × 2 event table, while G²
                            // and X² take the full table. Any other id falls through to Pearson's
                            // X².
                            case TestIds.FisherExact:
                                return new FisherTest(Proportions.EventCounts, h1);
                            case TestIds.ScoreZ:
                                return new PearsonCochranZTest(Proportions.EventCounts, h1);
                            case TestIds.LRChi2:
                                return new LikelihoodRatioTest(counts);
                            default:
                                return new PearsonChiSquaredTest(counts);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                // False when no test can be built, for example when there is no table.
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }

            internal void Validate()
            {
                // The two-group tests need exactly two rows. For example, an X with 3 groups and
                // Fisher chosen is reported against X as "…but 'X' has 3".
                if ((TestId == TestIds.FisherExact || TestId == TestIds.ScoreZ) && Proportions.Table.Rows != 2)
                    throw new IxmeRa.Stdlib.PropertyException(Proportions.Controller, "X", new System.Exception(string.Format(
                        "The {0} compares 2 groups, but '{1}' has {2}: choose Pearson's X² or the likelihood ratio G².", TestId == TestIds.ScoreZ ? "score Z test" : "Fisher exact test", Proportions.Controller.X, Proportions.Table.Rows)));
                // Rejects the ids after LRChi2 in the enum (All, Anomalies, Duplicates and
                // Individual). The aliases share the values of the four tests and pass.
                if (TestId > TestIds.LRChi2)
                    throw new IxmeRa.Stdlib.PropertyException(this, "TestId", new System.Exception("Choose Fisher exact, score Z, Pearson's X² or the likelihood ratio G² test."));
            }
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ColorBys
            {
                Category,
                Residuals,
            }

            public enum SplitDirections
            {
                X,
                Y,
            }

            public enum Types
            {
                Spineplot,
                Observed,
                Expected,
            }

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("SplitDirection")]
            private SplitDirections _splitDirection;

            [PersistMember("ColorBy")]
            private ColorBys _colorBy;

            [PersistMember("LabelFrequencies")]
            private bool _labelFrequencies;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public SplitDirections SplitDirection
            {
                get { return _splitDirection; }
                set { SetOption(ref _splitDirection, value); }
            }

            public ColorBys ColorBy
            {
                get { return _colorBy; }
                set { SetOption(ref _colorBy, value); }
            }

            public bool LabelFrequencies
            {
                get { return _labelFrequencies; }
                set { SetOption(ref _labelFrequencies, value); }
            }

            /// <summary>
            /// The mosaic of X's groups by Y's categories, coloured by category or by Pearson residual.
            /// </summary>
            public IxmeRa.Statistics.Plots.MosaicPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var table = ((ProportionsTask)Parent).Table;
                        if (table == null)
                            return null;
                        // Residuals maps to colouring by value; any other choice colours by
                        // category.
                        var plot = new IxmeRa.Statistics.Plots.MosaicPlot(table, ColorBy == ColorBys.Residuals ? IxmeRa.Statistics.Plots.MosaicPlot.ColourBys.Value : IxmeRa.Statistics.Plots.MosaicPlot.ColourBys.Category);
                        plot.ShowDataLabels = LabelFrequencies;
                        return plot;
                    });
                }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                HypergeometricExact,
                MiettinenNurminenScore,
                NewcombeScore,
            }

            [PersistMember("Reversed")]
            private bool _reversed;

            [PersistMember("YEvent")]
            private string _yEvent;

            ProportionsTask Proportions
            {
                get { return (ProportionsTask)Parent; }
            }

            public GroupComparison Comparison
            {
                get
                {
                    var list = ComparisonList;
                    // Index 0 is the table-order comparison and index 1 the reversed one. The list
                    // is empty when there are fewer than two groups.
                    return list.Count == 0 ? null : list[_reversed ? 1 : 0];
                }
                // Only the Reversed flag is stored, so a null or any non-reversed comparison
                // selects table order.
                set { SetOption(ref _reversed, value != null && value.Reversed); }
            }

            public IList<GroupComparison> ComparisonList
            {
                get
                {
                    var table = Proportions.Table;
                    // Fewer than two groups gives no comparisons; with more than two, only the
                    // first two rows are offered.
                    if (table == null || table.Rows < 2)
                        return new GroupComparison[0];
                    string a = Proportions.GroupName(0), b = Proportions.GroupName(1);
                    return new[] { new GroupComparison(a, b, false), new GroupComparison(b, a, true) };
                }
            }

            /// <summary>
            /// The category of Y whose proportions are compared; the first when none is chosen.
            /// </summary>
            public object YEvent
            {
                get
                {
                    var list = YCategoryList;
                    // Stored as text. A stored category that is no longer among Y's categories,
                    // for example after Y changes, falls back to the first category. With no
                    // categories the result is null.
                    return list.Count == 0 ? null : list.Contains(_yEvent) ? _yEvent : list[0];
                }
                // Stores the value's ToString, so any object whose text names a category selects
                // it.
                set { SetOption(ref _yEvent, value?.ToString()); }
            }

            public IList<string> YCategoryList
            {
                get
                {
                    var table = Proportions.Table;
                    return table == null ? new string[0] : table.ColumnTotals.Select(t => t.ToString()).ToList();
                }
            }

            internal bool Reversed
            {
                get { return _reversed; }
            }

            /// <summary>
            /// The difference of the event's proportions in the two groups with Newcombe's hybrid
            /// score interval; the other estimators and methods are not computed (null).
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    return Cached<Estimator>(() =>
                    {
                        var counts = Proportions.EventCounts;
                        // Only the proportion difference with the Newcombe method is built. Any
                        // other pair, or a table without exactly two groups, yields null.
                        if (counts == null || Estimator != Estimators.ProportionDifference || ComputationMethod != ComputationMethods.NewcombeScore)
                            return null;
                        // Passes each group's event count and row total. For example, EventCounts
                        // [[3, 7], [5, 5]] compares 3 of 10 with 5 of 10.
                        return new ProportionDifferenceEstimatorNewcombe(counts[0, 0], counts[0, 0] + counts[0, 1], counts[1, 0], counts[1, 0] + counts[1, 1], ConfidenceLevel, ConfidenceBounds.Bounds);
                    });
                }
            }

            internal void Validate()
            {
                // Checked first, so a wrong number of groups is reported against X before any
                // complaint about the method.
                if (Proportions.Table.Rows != 2)
                    throw new IxmeRa.Stdlib.PropertyException(Proportions.Controller, "X", new System.Exception(string.Format(
                        "The estimate compares 2 groups, but '{0}' has {1}.", Proportions.Controller.X, Proportions.Table.Rows)));
                if (Estimator != Estimators.ProportionDifference || ComputationMethod != ComputationMethods.NewcombeScore)
                    throw new IxmeRa.Stdlib.PropertyException(this, "ComputationMethod", new System.Exception("Only the proportion difference with the Newcombe score interval is computed; choose it."));
            }
        }

        public enum TestIds
        {
            FisherExact,
            ScoreZ,
            PearsonChi2,
            LRChi2,
            All,
            Anomalies,
            Duplicates,
            Individual,
            /// <summary>
            /// These aliases share values with the four tests, so they pass Validate and build the
            /// same test.
            /// </summary>
            Fisher = FisherExact,
            PearsonX2 = PearsonChi2,
            LikelihoodRatioX2 = LRChi2,
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("MosaicPlot")]
        private MosaicPlotTask _mosaicPlot;

        public HypothesisTestTask HypothesisTest
        {
            get { return _hypothesisTest; }
            set { SetOption(ref _hypothesisTest, value); }
        }

        public ParameterEstimateTask ParameterEstimate
        {
            get { return _parameterEstimate; }
            set { SetOption(ref _parameterEstimate, value); }
        }

        public MosaicPlotTask MosaicPlot
        {
            get { return _mosaicPlot; }
            set { SetOption(ref _mosaicPlot, value); }
        }

        /// <summary>
        /// The contingency table shows expected counts or residuals (the test's options).
        /// </summary>
        public bool HasAdditionalContingencyTableProperties
        {
            // Only the X² and G² choices carry the expected counts and residuals offered in the
            // table.
            get { return HypothesisTest != null && (HypothesisTest.TestId == TestIds.PearsonChi2 || HypothesisTest.TestId == TestIds.LRChi2); }
        }

        /// <summary>
        /// The χ² test when one is chosen: its expected counts and residuals in the contingency table.
        /// </summary>
        public ChiSquaredTest ChiSquaredTest
        {
            // The cast gives null for Fisher, score Z or no test.
            get { return HypothesisTest == null ? null : HypothesisTest.Test as ChiSquaredTest; }
        }

        internal CompareGroupsAnalysisController Controller
        {
            get { return ((CategoricalAnalysis)Owner)?.Controller; }
        }

        internal ContingencyTable Table
        {
            get { return ((CategoricalAnalysis)Owner)?.ContingencyTable; }
        }

        internal string GroupName(int i)
        {
            var table = Table;
            // Returns empty text when there is no table or i is past the last row, so hypotheses
            // and comparisons can be labelled before a table exists.
            return table == null || i >= table.Rows ? "" : table.RowTotals[i].ToString();
        }

        internal double[,] Counts
        {
            get
            {
                var table = Table;
                if (table == null)
                    return null;
                // Copies each cell's count into a groups × categories array.
                var counts = new double[table.Rows, table.Columns];
                for (int i = 0; i < table.Rows; ++i)
                    for (int j = 0; j < table.Columns; ++j)
                        counts[i, j] = table[i, j].N;
                return counts;
            }
        }

        /// <summary>
        /// The 2 × 2 table of the first two groups (in the comparison's order) by the event and
        /// the other categories; null without two groups.
        /// </summary>
        internal double[,] EventCounts
        {
            get
            {
                var counts = Counts;
                // Null unless there are exactly two groups.
                if (counts == null || counts.GetLength(0) != 2)
                    return null;
                // The event's column index. An event that is not found gives -1, which is clamped
                // to the first column; without an estimate subtask, the first category is the
                // event.
                int e = ParameterEstimate == null ? 0 : System.Math.Max(0, ParameterEstimate.YCategoryList.IndexOf(ParameterEstimate.YEvent as string));
                // Taken from the estimate's chosen comparison; when set, it swaps the two rows.
                bool reversed = ParameterEstimate != null && ParameterEstimate.Reversed;
                var result = new double[2, 2];
                for (int i = 0; i < 2; ++i)
                    for (int j = 0; j < counts.GetLength(1); ++j)
                        result[reversed ? 1 - i : i, j == e ? 0 : 1] += counts[i, j];
                return result;
            }
        }

        internal void Validate()
        {
            // Each subtask checks its own choices, and absent subtasks are skipped.
            if (HypothesisTest != null)
                HypothesisTest.Validate();
            if (ParameterEstimate != null)
                ParameterEstimate.Validate();
        }
    }
}
