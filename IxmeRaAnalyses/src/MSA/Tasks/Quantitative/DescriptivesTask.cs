/*
 * Summarises the measurement-system results held by MeasurementSystemAnalysisController: result
 * counts, the nested design, per-level and per-group means and SDs, and the plots and the outlier
 * test beneath them. Every computed property reads its data through MeasurementData.Levels on the
 * controller reached through the owning analysis, and most wrap their computation in Cached. The
 * options go through SetOption, and the nested subtasks read this task's options back through
 * Parent. The outlier subtask feeds the variability charts: when its ExcludeOutliers option is on,
 * the result ids it flags are dropped from each chart or kept there marked as excluded.
 */
using System;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// Holds the Descriptives options as persisted booleans and four subtasks (variability, scatter
    /// and difference plots, and outlier identification); the owning analysis must be a
    /// MeasurementSystemAnalysisController.Analysis, since Controller casts to it.
    /// </summary>
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
            /// <summary>
            /// Each option pairs a field, persisted under the given name, with a property whose
            /// setter goes through SetOption instead of assigning the field directly.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("ShowByDescriptives")]
            private bool _showByDescriptives;
            public bool ShowByDescriptives { get { return _showByDescriptives; } set { SetOption(ref _showByDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowCellDescriptives")]
            private bool _showCellDescriptives;
            public bool ShowCellDescriptives { get { return _showCellDescriptives; } set { SetOption(ref _showCellDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowFactorDescriptives")]
            private bool _showFactorDescriptives;
            public bool ShowFactorDescriptives { get { return _showFactorDescriptives; } set { SetOption(ref _showFactorDescriptives, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowFits")]
            private bool _showFits;
            public bool ShowFits { get { return _showFits; } set { SetOption(ref _showFits, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowIdentity")]
            private bool _showIdentity;
            public bool ShowIdentity { get { return _showIdentity; } set { SetOption(ref _showIdentity, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowMeans")]
            private bool _showMeans;
            public bool ShowMeans { get { return _showMeans; } set { SetOption(ref _showMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowUnivariateDescriptives")]
            private bool _showUnivariateDescriptives;
            public bool ShowUnivariateDescriptives { get { return _showUnivariateDescriptives; } set { SetOption(ref _showUnivariateDescriptives, value); } }

        /// <summary>
        /// These fields have no initializer and start null; ScatterPlotTask copes with a missing
        /// parent, and VariabilityPlotTask checks IdentifyOutliers for null before reading it.
        /// </summary>
        [PersistMember("VariabilityPlot")]
        private VariabilityPlotTask _variabilityPlot;

        [PersistMember("ScatterPlot")]
        private ScatterPlotTask _scatterPlot;

        [PersistMember("DifferencePlot")]
        private DifferencePlotTask _differencePlot;

        [PersistMember("IdentifyOutliers")]
        private OutliersTask _identifyOutliers;

        /// <summary>
        /// Every read casts the owning analysis again; an analysis of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        private MeasurementSystemAnalysisController Controller
        {
            get { return ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller; }
        }

        /// <summary>
        /// The results analysed (less the outliers excluded).
        /// </summary>
        public int N
        {
            // Sums the result counts of every level that Levels returns; empty levels add 0.
            get { return Cached(() => MeasurementData.Levels(Controller).Sum(l => l.Y.Count)); }
        }

        /// <summary>
        /// The layout of the results: the levels of By, of each factor within the one it is nested
        /// in, and the replicates per cell (the largest count when they differ).
        /// </summary>
        public string Design
        {
            get
            {
                return Cached(() =>
                {
                    var c = Controller;
                    // Empty levels are dropped first, so they count neither as levels of By nor as
                    // groups with zero members.
                    var levels = MeasurementData.Levels(c).Where(l => l.Y.Count > 0).ToList();
                    var parts = new System.Collections.Generic.List<string>();
                    // Without By the description starts at the first factor; with By it opens with
                    // a part such as "3 levels of Lot".
                    if (c.By != null)
                        parts.Add(string.Format("{0} levels of {1}", levels.Count, c.By));
                    Variable[] factors = c.Factors;
                    // The loop runs one step past the last factor: steps 0 to F−1 describe factor
                    // j within factor j−1, and step F describes the replicates per cell of all the
                    // factors, so two factors give three parts.
                    for (int j = 0; j <= factors.Length; j++)
                    {
                        int[] counts = DesignCounts(levels, j);
                        // A single count prints alone and differing counts print as a min-max
                        // range, e.g. cells of 2 and 3 replicates give "2-3"; when there are no
                        // groups at all it prints "0".
                        string count = counts.Length == 0 ? "0" : counts.Min() == counts.Max() ? counts[0].ToString() : counts.Min() + "-" + counts.Max();
                        // Factor 0 has no parent to name; every later factor, and the replicates,
                        // name the factor they sit within.
                        parts.Add(j < factors.Length
                            ? string.Format("{0} {1}{2}", count, factors[j], j == 0 ? "" : " per " + factors[j - 1])
                            : string.Format("{0} replicates{1}", count, factors.Length == 0 ? "" : " per " + factors[factors.Length - 1]));
                    }
                    // With By and two factors the result reads like "3 levels of Lot × 2 Operator
                    // × 5 Part per Operator × 2 replicates per Part".
                    return string.Join(" × ", parts);
                });
            }
        }

        /// <summary>
        /// The number of levels of factor j (the replicates when j is the number of factors) in
        /// each group of the factor it is nested in, over all the levels of By.
        /// </summary>
        private static int[] DesignCounts(System.Collections.Generic.List<MeasurementData> levels, int j)
        {
            var counts = new System.Collections.Generic.List<int>();
            foreach (MeasurementData level in levels)
            {
                // Groups are rebuilt for each level of By, so the same key under two levels counts
                // twice, once in each level's counts.
                var groups = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.HashSet<string>>();
                var sizes = new System.Collections.Generic.Dictionary<string, int>();
                for (int i = 0; i < level.Y.Count; i++)
                {
                    // The parent key is the result's first j keys joined with a separator
                    // character; for j = 0 it is empty, so all results in the level share one
                    // parent.
                    string parent = string.Join("\u0001", level.Keys[i], 0, j);
                    // While j indexes a factor, the distinct values of key j are collected under
                    // each parent; once j reaches the keys' length, results are counted per parent
                    // instead, which gives replicates per cell. E.g. keys (A1,P1), (A1,P1),
                    // (A1,P2): j = 1 gives parent A1 with {P1, P2}, count 2; j = 2 gives cell
                    // A1·P1 = 2 and cell A1·P2 = 1.
                    if (j < level.Keys[i].Length)
                    {
                        if (!groups.ContainsKey(parent))
                            groups[parent] = new System.Collections.Generic.HashSet<string>();
                        groups[parent].Add(level.Keys[i][j]);
                    }
                    else
                        sizes[parent] = (sizes.ContainsKey(parent) ? sizes[parent] : 0) + 1;
                }
                // When all results carry the same number of keys, only one of the two dictionaries
                // fills for a given j; both are appended so every group's count reaches the
                // caller.
                counts.AddRange(groups.Values.Select(g => g.Count));
                counts.AddRange(sizes.Values);
            }
            return counts.ToArray();
        }

        /// <summary>
        /// Repeats Design's counting without caching and returns true at the first step whose group
        /// counts differ, e.g. one cell with 2 replicates and another with 3; a step with no groups
        /// never counts as unbalanced.
        /// </summary>
        public bool IsDesignUnbalanced
        {
            get
            {
                var levels = MeasurementData.Levels(Controller).Where(l => l.Y.Count > 0).ToList();
                for (int j = 0; j <= Controller.Factors.Length; j++)
                {
                    int[] counts = DesignCounts(levels, j);
                    if (counts.Length > 0 && counts.Min() != counts.Max())
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The range of the results (lowest to highest).
        /// </summary>
        public IxmeRa.Stdlib.Maths.Interval? MeasuringInterval
        {
            get
            {
                // Not cached, so every read collects the results of all levels again; with no
                // results it returns null instead of calling Min or Max on an empty list, which
                // would throw.
                var y = MeasurementData.Levels(Controller).SelectMany(l => l.Y).ToList();
                return y.Count == 0 ? (IxmeRa.Stdlib.Maths.Interval?)null : new IxmeRa.Stdlib.Maths.Interval(y.Min(), y.Max());
            }
        }

        /// <summary>
        /// The measuring interval the user set (Adjust measuring interval), when set.
        /// </summary>
        public IxmeRa.Stdlib.Maths.Interval? ReducedMeasuringInterval
        {
            get
            {
                var c = Controller;
                // Null only when both bounds are NaN; with one bound set, the interval is still
                // built and the other bound stays NaN.
                return double.IsNaN(c.MeasuringIntervalLower) && double.IsNaN(c.MeasuringIntervalUpper) ? (IxmeRa.Stdlib.Maths.Interval?)null
                    : new IxmeRa.Stdlib.Maths.Interval(c.MeasuringIntervalLower, c.MeasuringIntervalUpper);
            }
        }

        /// <summary>
        /// Per level of By (all the results without By): N, mean, its SE s/√N, SD, CV and, with an
        /// assigned value, the recovery mean/assigned.
        /// </summary>
        public LevelDescriptivesList Levels
        {
            get
            {
                return Cached(() =>
                {
                    var list = new LevelDescriptivesList();
                    // Levels with no results are skipped, because Summary.Of averages the values
                    // and Average throws on an empty list.
                    foreach (MeasurementData level in MeasurementData.Levels(Controller))
                        if (level.Y.Count > 0)
                            list.Add(new LevelDescriptives(level.Level, level.AssignedValue, Summary.Of(level.Y)));
                    return list;
                });
            }
        }

        /// <summary>
        /// Per level of By and of Factor A.
        /// </summary>
        public System.Collections.Generic.List<GroupSummary> FactorSummary1 { get { return Cached(() => GroupSummaries(1)); } }

        /// <summary>
        /// Per level of By and of Factor B within A (two or more factors).
        /// </summary>
        public System.Collections.Generic.List<GroupSummary> FactorSummary2 { get { return Cached(() => Controller.Factors.Length < 2 ? null : GroupSummaries(2)); } }

        /// <summary>
        /// Per level of By and cell of all the factors.
        /// </summary>
        public System.Collections.Generic.List<GroupSummary> CellSummary { get { return Cached(() => GroupSummaries(Controller.Factors.Length)); } }

        /// <summary>
        /// Groups each level's results by their first depth keys joined with " / ", e.g. depth 2
        /// gives ids like "Op1 / P3", and keeps the order in which each id first appears; depth 0
        /// yields no rows, which is what CellSummary returns when there are no factors.
        /// </summary>
        private System.Collections.Generic.List<GroupSummary> GroupSummaries(int depth)
        {
            var rows = new System.Collections.Generic.List<GroupSummary>();
            if (depth == 0)
                return rows;
            foreach (MeasurementData level in MeasurementData.Levels(Controller))
            {
                var groups = new System.Collections.Generic.List<string>();
                var values = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<double>>();
                for (int i = 0; i < level.Y.Count; i++)
                {
                    // Ids are built per level of By, so the same cell under two levels gives two
                    // rows that are told apart by Level.
                    string id = string.Join(" / ", level.Keys[i], 0, depth);
                    if (!values.ContainsKey(id))
                    {
                        groups.Add(id);
                        values[id] = new System.Collections.Generic.List<double>();
                    }
                    values[id].Add(level.Y[i]);
                }
                // The groups list keeps first-seen order, which the dictionary alone does not
                // promise.
                foreach (string id in groups)
                    rows.Add(new GroupSummary { Level = level.Level, F1 = id, Summary = Summary.Of(values[id]) });
            }
            return rows;
        }

        public class Summary
        {
            public int N { get; internal set; }
            public double Mean { get; internal set; }
            public double SD { get; internal set; }

            internal static Summary Of(System.Collections.Generic.IList<double> y)
            {
                // Takes N, the mean and the SD from SampleMoments; every caller passes a non-empty
                // list.
                return new Summary { N = y.Count, Mean = y.Average(), SD = new IxmeRa.Core.Statistics.SampleMoments(y).SD };
            }
        }

        public class GroupSummary
        {
            public string Level { get; internal set; }
            public string F1 { get; internal set; }
            public Summary Summary { get; internal set; }
        }

        public class LevelDescriptives
        {
            /// <summary>
            /// Copies a Summary into a row together with the level's assigned value; ID and
            /// RowLabel both return the level name.
            /// </summary>
            internal LevelDescriptives(string level, double assignedValue, Summary summary)
            {
                Level = level;
                By = new LevelValue { AssignedValue = assignedValue };
                N = summary.N;
                Mean = summary.Mean;
                SD = summary.SD;
            }

            public string Level { get; private set; }
            public string ID { get { return Level; } }
            public string RowLabel { get { return Level; } }
            public LevelValue By { get; private set; }
            public double AssignedValue { get { return By.AssignedValue; } }
            public int N { get; private set; }
            public double Mean { get; private set; }
            /// <summary>
            /// For example, N = 4 and SD 0.2 give an SE of 0.1.
            /// </summary>
            public double MeanSE { get { return SD / Math.Sqrt(N); } }
            public double SD { get; private set; }
            /// <summary>
            /// A mean of 0 gives an infinite or NaN CV through floating-point division instead of
            /// an exception.
            /// </summary>
            public double CV { get { return SD / Mean; } }
            /// <summary>
            /// An assigned value of 0 gives NaN instead of an infinity, and a NaN assigned value
            /// gives NaN through the division; e.g. a mean of 9.8 against an assigned value of 10
            /// gives 0.98.
            /// </summary>
            public double Recovery { get { return By.AssignedValue == 0 ? double.NaN : Mean / By.AssignedValue; } }

            public class LevelValue
            {
                public double AssignedValue { get; internal set; }
            }
        }

        /// <summary>
        /// The levels' descriptives; the levels carry no uncertainty of their assigned values here.
        /// </summary>
        public class LevelDescriptivesList : System.Collections.Generic.List<LevelDescriptives>
        {
            /// <summary>
            /// Both flags are always false for this list.
            /// </summary>
            public bool HasUncertaintySE { get { return false; } }
            public bool HasUncertaintyDF { get { return false; } }
        }

        public VariabilityPlotTask VariabilityPlot { get { return _variabilityPlot; } set { SetOption(ref _variabilityPlot, value); } }
        public ScatterPlotTask ScatterPlot { get { return _scatterPlot; } set { SetOption(ref _scatterPlot, value); } }
        public DifferencePlotTask DifferencePlot { get { return _differencePlot; } set { SetOption(ref _differencePlot, value); } }
        public OutliersTask IdentifyOutliers { get { return _identifyOutliers; } set { SetOption(ref _identifyOutliers, value); } }

        /// <summary>
        /// Each result minus its level's assigned value, against the assigned value (levels
        /// without one left out); null when no level has one.
        /// </summary>
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public IxmeRa.Analyses.MSA.Plots.DifferencePlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // Levels with a NaN assigned value or no results are filtered out before
                        // the null check.
                        var levels = MeasurementData.Levels(c).Where(l => !double.IsNaN(l.AssignedValue) && l.Y.Count > 0).ToList();
                        if (levels.Count == 0)
                            return null;
                        var plot = new IxmeRa.Analyses.MSA.Plots.DifferencePlot("Assigned value", "Difference from assigned value");
                        // Adds one series named after the first Y variable; a result of 10.3 at
                        // assigned value 10 becomes the point (10, 0.3).
                        plot.AddDifferences(c.Y[0].ToString(), levels.SelectMany(l => l.Y.Select(y => new IxmeRa.Stdlib.Geomerty.PointD(l.AssignedValue, y - l.AssignedValue))));
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        /// <summary>
        /// Runs the ESD test on each group, using the inherited SignificanceLevel as α; its
        /// OutlierIds feed VariabilityPlotTask when ExcludeOutliers is on.
        /// </summary>
        public class OutliersTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Combination")]
            private Combinations _combination;
            public Combinations Combination { get { return _combination; } set { SetOption(ref _combination, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("NumberOfOutliersToDetect")]
            private int _numberOfOutliersToDetect = 1;
            public int NumberOfOutliersToDetect { get { return _numberOfOutliersToDetect; } set { SetOption(ref _numberOfOutliersToDetect, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ExcludeOutliers")]
            private bool _excludeOutliers;
            public bool ExcludeOutliers { get { return _excludeOutliers; } set { SetOption(ref _excludeOutliers, value); } }

            public override System.Collections.Generic.IList<IxmeRa.Analyses.Hypotheses> HypothesesList
            {
                get { return new[] { new IxmeRa.Analyses.Hypotheses(IxmeRa.Core.Statistics.Inference.H1.TwoTailedNotEqual, "no outliers", "1 to r outliers") }; }
            }

            /// <summary>
            /// The generalized extreme Studentized deviate test (Rosner 1983) for up to r =
            /// NumberOfOutliersToDetect outliers in each group of results (Combination: each level of
            /// By, or each level's cells of Factor A, of B within A, or of all the factors), the
            /// normal-theory test CLSI EP05 names: at step i (i = 1..r) R_i = max|x − x̄|/s over the
            /// results left, λ_i = (n − i)·t(p, n − i − 1)/√((n − i − 1 + t²)(n − i + 1)),
            /// p = 1 − α/(2(n − i + 1)); the outliers are the results removed at steps 1..k, k the
            /// largest i with R_i &gt; λ_i. One row per step; groups of fewer than 3 results are left out.
            /// </summary>
            public OutlierList Outliers
            {
                get
                {
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // Level gives depth 0 (By only), LevelFactorA 1 and LevelFactorBinA 2; any
                        // other value, including LvlCFBwA, the enum's default, gives 3, which is
                        // cut down below to each result's number of keys.
                        int depth = Combination == Combinations.Level ? 0 : Combination == Combinations.LevelFactorA ? 1 : Combination == Combinations.LevelFactorBinA ? 2 : 3;
                        // The column header joins By (when set) and the first depth factor names;
                        // the null filter drops a missing By.
                        var rows = new OutlierList { Id = string.Join(", ", new[] { c.By }.Concat(c.Factors.Take(depth)).Where(v => v != null).Select(v => v.ToString()).ToArray()) };
                        // Uses the overload with true, the same call the variability charts make,
                        // instead of the one-argument call the summaries use.
                        foreach (MeasurementData level in MeasurementData.Levels(c, true))
                        {
                            // A sorted dictionary, so the rows come out ordered by group id within
                            // each level.
                            var groups = new System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<int>>();
                            for (int i = 0; i < level.Y.Count; i++)
                            {
                                string[] keys = level.Keys[i];
                                // The group id is the level name (only when By is set) followed by
                                // the first depth keys, e.g. "L1, Op2" for LevelFactorA; the
                                // indices collected point into level.Y and level.Ids.
                                string id = string.Join(", ", new[] { c.By == null ? null : level.Level }.Concat(keys.Take(Math.Min(depth, keys.Length))).Where(k => k != null).ToArray());
                                if (!groups.ContainsKey(id))
                                    groups[id] = new System.Collections.Generic.List<int>();
                                groups[id].Add(i);
                            }
                            // Each group's values and their result ids are passed in the same
                            // order, so each step row can carry the id of the value it removed.
                            foreach (var group in groups)
                                rows.AddRange(ESD(group.Key, group.Value.Select(i => level.Y[i]).ToList(), group.Value.Select(i => level.Ids[i]).ToList(), NumberOfOutliersToDetect, SignificanceLevel));
                        }
                        return rows;
                    });
                }
            }

            internal System.Collections.Generic.HashSet<int> OutlierIds
            {
                // Rebuilt on every read from the cached Outliers: the ResultId of each step row
                // flagged IsOutlier.
                get { return new System.Collections.Generic.HashSet<int>(Outliers.Where(o => o.IsOutlier).Select(o => o.ResultId)); }
            }

            internal static System.Collections.Generic.List<Outlier> ESD(string id, System.Collections.Generic.List<double> x, System.Collections.Generic.List<int> ids, int r, double alpha)
            {
                var steps = new System.Collections.Generic.List<Outlier>();
                // The copies keep the caller's lists intact while values are removed step by step.
                x = new System.Collections.Generic.List<double>(x);
                ids = new System.Collections.Generic.List<int>(ids);
                int n = x.Count;
                // n stays the original count; the loop stops after r steps or when n − i − 1 would
                // fall below 1 degree of freedom, so it runs at most n − 2 steps and groups of 1
                // or 2 results give no rows.
                for (int i = 1; i <= r && n - i - 1 >= 1; i++)
                {
                    double mean = x.Average(), sd = new IxmeRa.Core.Statistics.SampleMoments(x).SD;
                    int at = 0;
                    // Finds the value farthest from the current mean; on a tie the earlier index
                    // is kept.
                    for (int j = 1; j < x.Count; j++)
                        if (Math.Abs(x[j] - mean) > Math.Abs(x[at] - mean))
                            at = j;
                    // For n = 10, i = 1 and α = 0.05: p = 1 − 0.05/20 = 0.9975, t has 8 degrees of
                    // freedom, and λ_1 = 9t/√((8 + t²)·10).
                    double p = 1 - alpha / (2.0 * (n - i + 1));
                    double t = new IxmeRa.Core.Distributions.TDistribution(n - i - 1).InverseCDF(p);
                    // R is NaN when all remaining values are equal (SD 0); NaN never exceeds the
                    // critical value, so such a step can never be the last significant one.
                    steps.Add(new Outlier
                    {
                        Id = id,
                        NumberOfOutliers = i,
                        X = x[at],
                        ResultId = ids[at],
                        Moments = new Outlier.SampleMoments { N = x.Count, Mean = mean, SD = sd },
                        R = sd > 0 ? Math.Abs(x[at] - mean) / sd : double.NaN,
                        CriticalValue = (n - i) * t / Math.Sqrt((n - i - 1 + t * t) * (n - i + 1)),
                    });
                    // The extreme value is removed so the next step recomputes the mean and SD
                    // without it.
                    x.RemoveAt(at);
                    ids.RemoveAt(at);
                }
                // k is the last step whose R exceeds its critical value; every earlier step is
                // flagged too, even where its own R fell short, and with no such step k is −1 and
                // nothing is flagged.
                int k = steps.FindLastIndex(s => s.R > s.CriticalValue);
                for (int i = 0; i <= k; i++)
                    steps[i].IsOutlier = true;
                return steps;
            }

            /// <summary>The ESD rows; Id heads the group column (the By and factor names grouped by).</summary>
            public class OutlierList : System.Collections.Generic.List<Outlier>
            {
                public string Id { get; internal set; }
            }

            public class Outlier
            {
                public string Id { get; internal set; }
                public int NumberOfOutliers { get; internal set; }
                public double X { get; internal set; }
                internal int ResultId;
                public SampleMoments Moments { get; internal set; }
                public double R { get; internal set; }
                public double CriticalValue { get; internal set; }
                public bool IsOutlier { get; internal set; }

                public class SampleMoments
                {
                    public int N { get; internal set; }
                    public double Mean { get; internal set; }
                    public double SD { get; internal set; }
                }
            }

            /// <summary>
            /// LvlCFBwA is the first member and so the default of a new task; Outliers treats it as
            /// depth 3.
            /// </summary>
            public enum Combinations
            {
                LvlCFBwA,
                Level,
                LevelFactorA,
                LevelFactorBinA,
            }
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// The results against their levels' assigned values, with the identity line, the
            /// levels' means and the least-squares line as the Descriptives task's options ask;
            /// null when no level has an assigned value.
            /// </summary>
            public ScatterPlot Plot
            {
                get
                {
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // The cast throws if the parent is some other task type; a null parent
                        // passes the cast and is handled below.
                        var options = (DescriptivesTask)Parent;
                        var levels = MeasurementData.Levels(c).Where(l => !double.IsNaN(l.AssignedValue) && l.Y.Count > 0).ToList();
                        if (levels.Count == 0)
                            return null;
                        var plot = new ScatterPlot("Assigned value", c.Y[0].ToString());
                        var points = levels.SelectMany(l => l.Y.Select(y => new IxmeRa.Stdlib.Geomerty.PointD(l.AssignedValue, y))).ToList();
                        plot.AddXY(c.Y[0].ToString(), points);
                        // Without a parent the identity line is still drawn; the means and the fit
                        // need the parent's options switched on.
                        if (options == null || options.ShowIdentity)
                            plot.IdentityLine = IxmeRa.Statistics.Plots.XYPlot.IdentityLineTypes.IdentitySquare;
                        if (options != null && options.ShowMeans)
                        {
                            var means = new IxmeRa.Statistics.Plots.XYPlot.SummaryOverlay("Means") { PointStyle = IxmeRa.Statistics.PlotStyle.Current?.XYPlot.Mean.Dot };
                            // Each mean marker sits at (assigned value, level mean), one per
                            // plotted level.
                            foreach (MeasurementData l in levels)
                                means.XY.Add(new IxmeRa.Statistics.Plots.XYPlot.SummaryOverlay.XYErrorbar { X = l.AssignedValue, Y = l.Mean });
                            plot.Summaries.Add(means);
                        }
                        // Ordinary least squares of the results on the assigned values.
                        double mx = points.Average(p => p.X), my = points.Average(p => p.Y);
                        // For the points (0, 0.1) and (10, 10.1): mx = 5, my = 5.1, sxx = 50 and
                        // sxy = 50, so the slope is 1 and the intercept 5.1 − 5 = 0.1.
                        double sxx = points.Sum(p => (p.X - mx) * (p.X - mx)), sxy = points.Sum(p => (p.X - mx) * (p.Y - my));
                        // sxx is 0 when every level has the same assigned value, and then no line
                        // is fitted; the fitted line spans the range of the assigned values.
                        if (options != null && options.ShowFits && sxx > 0)
                            plot.Fits.Add(IxmeRa.Statistics.Plots.XYPlot.Fit.Line("Fit", my - sxy / sxx * mx, sxy / sxx, new IxmeRa.Stdlib.Maths.Interval(points.Select(p => p.X))));
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }

            public class ScatterPlot : IxmeRa.Statistics.Plots.XYPlot
            {
                public ScatterPlot(string xTitle, string yTitle) : base(xTitle, yTitle)
                {
                }
            }
        }

        public class VariabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Layout")]
            private Layouts _layout;
            public Layouts Layout { get { return _layout; } set { SetOption(ref _layout, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("PlotLayout")]
            private PlotLayouts _plotLayout;
            public PlotLayouts PlotLayout { get { return _plotLayout; } set { SetOption(ref _plotLayout, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowCellMeans")]
            private bool _showCellMeans;
            public bool ShowCellMeans { get { return _showCellMeans; } set { SetOption(ref _showCellMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowExcludedOutliers")]
            private bool _showExcludedOutliers;
            public bool ShowExcludedOutliers { get { return _showExcludedOutliers; } set { SetOption(ref _showExcludedOutliers, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowGrandMean")]
            private bool _showGrandMean;
            public bool ShowGrandMean { get { return _showGrandMean; } set { SetOption(ref _showGrandMean, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowGroupMeans")]
            private bool _showGroupMeans;
            public bool ShowGroupMeans { get { return _showGroupMeans; } set { SetOption(ref _showGroupMeans, value); } }

            [IxmeRa.Stdlib.Persistence.PersistMember("VaryColorSymbol")]
            private bool _varyColorSymbol;
            public bool VaryColorSymbol { get { return _varyColorSymbol; } set { SetOption(ref _varyColorSymbol, value); } }

            /// <summary>
            /// A variability chart per level of By (one without By), of all the results: those the
            /// outlier task excludes are left out, or shown apart with ShowExcludedOutliers.
            /// </summary>
            public System.Collections.Generic.List<IxmeRa.Analyses.MSA.Plots.VariabilityPlot> Plots
            {
                get
                {
                    return Cached(() =>
                    {
                        var c = ((MeasurementSystemAnalysisController.Analysis)Analysis).Controller;
                        // A missing parent or outlier task, or ExcludeOutliers off, leaves the set
                        // empty, so every result is plotted and none is marked.
                        var descriptives = Parent as DescriptivesTask;
                        var outliers = descriptives != null && descriptives.IdentifyOutliers != null && descriptives.IdentifyOutliers.ExcludeOutliers
                            ? descriptives.IdentifyOutliers.OutlierIds : new System.Collections.Generic.HashSet<int>();
                        // The x-axis title lists the factors as "A / B", and a null factor gives
                        // an empty part.
                        string xTitle = string.Join(" / ", Array.ConvertAll(c.Factors, f => f == null ? "" : f.ToString()));
                        var plots = new System.Collections.Generic.List<IxmeRa.Analyses.MSA.Plots.VariabilityPlot>();
                        foreach (MeasurementData level in MeasurementData.Levels(c, true))
                        {
                            var keys = new System.Collections.Generic.List<string[]>();
                            var y = new System.Collections.Generic.List<double>();
                            var excluded = new System.Collections.Generic.List<bool>();
                            for (int i = 0; i < level.Y.Count; i++)
                            {
                                // Flagged results are skipped unless ShowExcludedOutliers is set;
                                // then they stay in the chart with their excluded flag set.
                                bool outlier = outliers.Contains(level.Ids[i]);
                                if (outlier && !ShowExcludedOutliers)
                                    continue;
                                keys.Add(level.Keys[i]);
                                y.Add(level.Y[i]);
                                excluded.Add(outlier);
                            }
                            // A level left with no results gets no chart, so the list can be
                            // shorter than the number of levels.
                            if (y.Count == 0)
                                continue;
                            // The title is "By = level" only when By is set; the Sequence layout
                            // is passed as a true flag and Align as false.
                            plots.Add(new IxmeRa.Analyses.MSA.Plots.VariabilityPlot(c.By == null ? null : c.By + " = " + level.Level, xTitle, c.Y[0].ToString(),
                                keys, y, excluded, Layout == Layouts.Sequence, VaryColorSymbol, ShowCellMeans, ShowGroupMeans, ShowGrandMean));
                        }
                        return plots;
                    });
                }
            }

            public enum Layouts
            {
                Align,
                Sequence,
            }

            public enum PlotLayouts
            {
                Flow,
                SideBySide,
            }
        }
    }
}
