/*
 * Compares the proportions of one event category between two measurements of the same subjects.
 * The paired counts come from the analysis' categorical counts, and Cells turns them into a 2×2
 * table [a, b, c, d] for the chosen event category and comparison direction. The hypothesis test,
 * the parameter estimate and the mosaic plot subtasks each reach that table or the counts through
 * their Parent. Only the direction flag and the event category are stored here, and the estimate
 * pane's Comparison and YEvent write through to them, so the test and the estimate read one table.
 * Validate rejects anything but two measurements with two categories before the estimate's own
 * check runs.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Plots;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Categorical
{
    /// <summary>
    /// The proportions of an event category at two measurements of the same subjects (a 2×2 paired
    /// table): McNemar's tests, the difference of the proportions and the conditional odds ratio,
    /// by IxmeRa.Statistics.RelatedSamples; the mosaic plot of the table.
    /// </summary>
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The ribbon's and the pane's second names follow.
        /// </summary>
        public enum Estimators
        {
            ProportionDifference,
            OddsRatio,
            /// <summary>
            /// The aliases share the values of the first two members, so a stored value cannot tell
            /// which name set it: Wald and Agresti read back as the proportion difference, Newcombe
            /// as the odds ratio.
            /// </summary>
            Wald = ProportionDifference,
            Agresti = ProportionDifference,
            Newcombe = OddsRatio,
        }

        /// <summary>
        /// Score_Z selects McNemar's X² test; every other value, including the aliases of
        /// McNemar_Mosteller_exact, selects the exact test.
        /// </summary>
        public enum TestIds
        {
            McNemar_Mosteller_exact,
            Score_Z,
            ProportionsPaired = McNemar_Mosteller_exact,
            ProportionsIncorrelated = Score_Z,
            McNemarMostellerExact = McNemar_Mosteller_exact,
            ScoreZ = Score_Z,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds>
        {
            ProportionsTask Proportions
            {
                get { return (ProportionsTask)Parent; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    var c = Proportions.Comparison;
                    // Without a comparison the hypotheses fall back to the names 1 and 2, so the
                    // list can still be shown.
                    string x0 = c == null ? "1" : c.X0, x1 = c == null ? "2" : c.X1;
                    return Hypotheses.Directional("π" + x0, "π" + x1);
                }
            }

            /// <summary>
            /// The exact (Mosteller) test or McNemar's X² test of the event's proportions.
            /// </summary>
            public HypothesisTest Test
            {
                get
                {
                    return Cached<HypothesisTest>(() =>
                    {
                        // Both tests use only the discordant counts b = cells[1] and c = cells[2];
                        // the concordant cells a and d do not enter, so b = 7 and c = 2 give the
                        // same test whatever a and d are.
                        var cells = Proportions.Cells;
                        if (cells == null)
                            return null;
                        // Without chosen hypotheses the test is two-tailed.
                        var direction = Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction;
                        return TestId == TestIds.Score_Z
                            ? (HypothesisTest)new McNemarX2Test(cells[1], cells[2], direction)
                            : new MostellerExactTest(cells[1], cells[2], direction);
                    });
                }
            }

            public bool IsSignificant
            {
                // False, not an error, when there is no table to test.
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public MosaicPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var counts = ((ProportionsTask)Parent).Counts;
                        // Built from the full counts table rather than Cells, so it depends on
                        // neither the event category nor the direction.
                        return counts == null || counts.Table == null ? null : new MosaicPlot(counts.Table);
                    });
                }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            /// <summary>
            /// Exact / Wilson score for the odds ratio, Tango / Newcombe score for the difference.
            /// </summary>
            public enum ComputationMethods
            {
                BinomialExact,
                WilsonScore,
                TangoScore,
                NewcombeScore,
            }

            ProportionsTask Proportions
            {
                get { return (ProportionsTask)Parent; }
            }

            public PairComparison Comparison
            {
                get { return Proportions.Comparison; }
                // Writes through to the parent, so picking a comparison in the estimate pane also
                // changes the order of the test's table.
                set { Proportions.Comparison = value; }
            }

            public IList<PairComparison> ComparisonList
            {
                get { return Proportions.ComparisonList; }
            }

            public object YEvent
            {
                get { return Proportions.YEvent; }
                set { Proportions.YEvent = value; }
            }

            public IList<string> YCategoryList
            {
                get { return Proportions.YCategoryList; }
            }

            /// <summary>
            /// The difference of the event's proportions π(X0) − π(X1), or their conditional odds
            /// ratio, by the computation method (a method of the other estimator takes its default:
            /// Tango for the difference, exact for the odds ratio).
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    return Cached<Estimator>(() =>
                    {
                        // Odds ratio estimators take the discordant counts b and c; difference
                        // estimators take all four cells.
                        var t = Proportions.Cells;
                        if (t == null)
                            return null;
                        var bounds = ConfidenceBounds.Bounds;
                        // For the odds ratio, WilsonScore selects the score estimator and any
                        // other method, including Tango and Newcombe, the exact one; for the
                        // difference, NewcombeScore selects Newcombe and anything else Tango.
                        if (Estimator == Estimators.OddsRatio)
                            return ComputationMethod == ComputationMethods.WilsonScore
                                ? (Estimator)new OddsRatioScoreEstimator(t[1], t[2], ConfidenceLevel, bounds)
                                : new OddsRatioExactEstimator(t[1], t[2], ConfidenceLevel, bounds);
                        return ComputationMethod == ComputationMethods.NewcombeScore
                            ? (Estimator)new ProportionDifferenceEstimatorNewcombe(t[0], t[1], t[2], t[3], ConfidenceLevel, bounds)
                            : new ProportionDifferenceEstimatorTango(t[0], t[1], t[2], t[3], ConfidenceLevel, bounds);
                    });
                }
            }

            internal void Validate(double[] cells)
            {
                // Example: cells [12, 0, 0, 8] give b + c = 0, so the odds ratio is rejected on
                // the Estimator property while the difference is still allowed.
                if (Estimator == Estimators.OddsRatio && cells[1] + cells[2] == 0)
                    throw new IxmeRa.Stdlib.PropertyException(this, "Estimator", new System.Exception("The odds ratio needs discordant pairs (the event at one measurement only), but there are none."));
            }
        }

        /// <summary>
        /// Null while no hypothesis test is requested; the estimate and mosaic plot fields below
        /// work the same way.
        /// </summary>
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("MosaicPlot")]
        private MosaicPlotTask _mosaicPlot;

        /// <summary>
        /// Only the direction of the comparison is stored: false takes the first pair comparison,
        /// true the second.
        /// </summary>
        [PersistMember("Reversed")]
        private bool _reversed;

        /// <summary>
        /// Stored as the category's text; a value that is no longer among the categories stays
        /// stored but YEvent ignores it.
        /// </summary>
        [PersistMember("YEvent")]
        private string _yEvent;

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

        internal PairedCounts Counts
        {
            get { return ((ComparePairsAnalysisController.Analysis)Analysis)?.Categorical.Counts; }
        }

        internal PairComparison Comparison
        {
            get
            {
                var list = ComparisonList;
                // Index 1 is the reversed comparison; an empty list gives null.
                return list.Count == 0 ? null : list[_reversed ? 1 : 0];
            }
            // Only the Reversed flag of the value is kept; null resets to the forward comparison.
            set { SetOption(ref _reversed, value != null && value.Reversed); }
        }

        internal IList<PairComparison> ComparisonList
        {
            get { return PairComparison.Of(Counts == null ? null : Counts.Names); }
        }

        /// <summary>
        /// The event category (the first category unless chosen).
        /// </summary>
        internal object YEvent
        {
            get
            {
                var list = YCategoryList;
                // Example: categories [No, Yes] with a stored Maybe return No, the first category;
                // with no categories the result is null.
                return list.Contains(_yEvent) ? _yEvent : list.FirstOrDefault();
            }
            // Stored through ToString, so any object is afterwards matched by its text.
            set { SetOption(ref _yEvent, value == null ? null : value.ToString()); }
        }

        internal IList<string> YCategoryList
        {
            // An empty array rather than null when there are no counts, so YEvent can test
            // membership directly.
            get { return Counts == null ? new string[0] : Counts.Levels; }
        }

        /// <summary>
        /// The 2×2 paired table [a, b, c, d] of the event against the other category in the
        /// comparison's order; null unless the table is 2×2.
        /// </summary>
        internal double[] Cells
        {
            get
            {
                var counts = Counts;
                // The table exists only for two measurements with two categories.
                if (counts == null || !counts.Is2x2)
                    return null;
                // The event's position among the levels and the direction decide the order of the
                // cells.
                return counts.Cells(counts.Levels.IndexOf((string)YEvent), _reversed);
            }
        }

        internal void Validate(PairedCounts counts)
        {
            // Checked before the estimate, because the estimate's check reads Cells, which is null
            // unless the table is 2×2.
            if (!counts.Is2x2)
                throw new IxmeRa.Stdlib.PropertyException(((ComparePairsAnalysisController.Analysis)Analysis).Controller, "Ys", new System.Exception(string.Format(
                    "Paired proportions compare 2 measurements with 2 categories, but there are {0} measurements with {1} categories.", counts.Names.Count, counts.Levels.Count)));
            if (ParameterEstimate != null)
                ParameterEstimate.Validate(Cells);
        }
    }
}
