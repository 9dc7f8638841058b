/*
 * Builds Kaplan-Meier survival functions from the controller's Y, Censor and X variables and turns
 * them into tables, plots and an equality test. Groups walks the dataset's cases once, sorts each
 * time into its X group and flags it as an event or censored, then caches one SurvivalFn per
 * group. SurvivalFns copies those groups, may add a combined function, and derives the mean,
 * quartiles and S(t) rows from the task's confidence level and transform. The plot subtask reads
 * SurvivalFns through its Parent, and the test subtask reads Groups, so both need this task as
 * their parent and a controller with Y set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Plots;
using IxmeRa.Statistics.Survival;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.SurvivalReliability.Tasks
{
    /// <summary>
    /// The Kaplan-Meier survival function of each group of X (all the times without X; with
    /// ShowCombined also of all the groups together): counts, restricted mean, quartiles, the
    /// table of S(t) with Greenwood's standard errors and pointwise intervals (on log(−log S), or
    /// on S itself), the plots and the test of the functions' equality
    /// (IxmeRa.Statistics.Survival).
    /// </summary>
    public class SurvivalFunctionTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// LogLog sets the logLog flag passed to PointwiseCI, Quantile and SimultaneousBand; None
        /// clears it.
        /// </summary>
        public enum ComputationTransformMethods
        {
            /// <summary>
            /// LogLog is the default, because the unassigned _computationTransformMethod field
            /// holds 0.
            /// </summary>
            LogLog,
            None,
        }

        public enum Estimators
        {
            KaplanMeier,
        }

        /// <summary>
        /// The survival (or failure) function plot with its confidence band, or a transformed plot
        /// of S: −log S(t) against t (LogS) or log(−log S(t)) against log t (LogLogS).
        /// </summary>
        public class SurvivaFunctionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// The band: the pointwise intervals joined, or simultaneous (Nair's equal precision
            /// band, or Hall-Wellner's).
            /// </summary>
            public enum ComputationMethods
            {
                /// <summary>
                /// The default; each event time's interval comes from SurvivalFn.PointwiseCI.
                /// </summary>
                Pointwise,
                /// <summary>
                /// Calls SimultaneousBand with its Hall-Wellner flag false.
                /// </summary>
                Simultaneous,
                /// <summary>
                /// Calls SimultaneousBand with its Hall-Wellner flag true.
                /// </summary>
                SimultaneousHallWellner,
            }

            public enum Types
            {
                /// <summary>
                /// Survival is the default Type; Survival and Failure both go to SurvivalPlot.
                /// </summary>
                Survival,
                Failure,
                /// <summary>
                /// LogS and LogLogS are sent to TransformedPlot instead.
                /// </summary>
                LogS,
                LogLogS,
            }

            /// <summary>
            /// The plot's own level, kept apart from the task's ConfidenceLevel; it sets the band's
            /// z and the simultaneous band, while the table's intervals use the task's level.
            /// </summary>
            [PersistMember("ConfidenceLevel")]
            private ConfidenceLevel _confidenceLevel = 0.95;

            [PersistMember("ComputationMethod")]
            private ComputationMethods _computationMethod;

            /// <summary>
            /// Copied onto the SurvivalPlot, whose censored marks come from the points with
            /// Censored above 0.
            /// </summary>
            [PersistMember("ShowCensored")]
            private bool _showCensored = true;

            [PersistMember("Type")]
            private Types _type;

            public ConfidenceLevel ConfidenceLevel
            {
                get { return _confidenceLevel; }
                set { SetOption(ref _confidenceLevel, value); }
            }

            public ComputationMethods ComputationMethod
            {
                get { return _computationMethod; }
                set { SetOption(ref _computationMethod, value); }
            }

            public bool ShowCensored
            {
                get { return _showCensored; }
                set { SetOption(ref _showCensored, value); }
            }

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public Plot Plot
            {
                // Cached result; Type picks the builder, with LogS and LogLogS going to
                // TransformedPlot and every other Type to SurvivalPlot.
                get { return Cached(() => Type == Types.LogS || Type == Types.LogLogS ? TransformedPlot() : SurvivalPlot()); }
            }

            SurvivalFunctionTask Task
            {
                // The cast requires the parent to be a SurvivalFunctionTask; any other parent
                // throws.
                get { return (SurvivalFunctionTask)Parent; }
            }

            Plot SurvivalPlot()
            {
                SurvivalFunctionTask task = Task;
                // The transform comes from the parent, so pointwise bands use the same scale as
                // the task's table intervals.
                bool failure = Type == Types.Failure, logLog = task.ComputationTransformMethod == ComputationTransformMethods.LogLog;
                // At a level of 0.95 this gives z ≈ 1.96.
                double z = NormalQuantile(ConfidenceLevel);
                var fns = task.SurvivalFns.Select(f =>
                {
                    // Only the event points are plotted as steps; censored times go in a separate
                    // sequence as marks.
                    SurvivalFn.Point[] events = f.Fn.EventPoints.ToArray();
                    // A simultaneous band is computed over every entry of Points and then filtered
                    // to those with events, so it lines up with events only if SimultaneousBand
                    // gives one interval per entry of Points, in order.
                    Interval[] band = ComputationMethod == ComputationMethods.Pointwise
                        ? events.Select(p => SurvivalFn.PointwiseCI(p, z, logLog)).ToArray()
                        : f.Fn.SimultaneousBand(ConfidenceLevel, ComputationMethod == ComputationMethods.SimultaneousHallWellner, logLog).Where((b, i) => f.Fn.Points[i].Events > 0).ToArray();
                    // Failure plots 1 − S, so S = 0.7 is drawn at 0.3.
                    Func<double, double> y = s => failure ? 1 - s : s;
                    // For failure the band's ends swap, so the lower bound stays below the upper:
                    // an S interval [0.6, 0.8] becomes [0.2, 0.4]. Start = y(1) begins the curve
                    // at 1 for survival and at 0 for failure.
                    return new SurvivalPlot.SurvivalFn(f.Name, events.Select(p => p.T), events.Select(p => y(p.S)), f.Fn.Points.Where(p => p.Censored > 0).Select(p => p.T), ConfidenceLevel,
                        band.Select(b => failure ? 1 - b.b : b.a), band.Select(b => failure ? 1 - b.a : b.b)) { Start = y(1) };
                });
                // The time axis title comes from Y's quantity, so Controller.Y must be set.
                var plot = new SurvivalPlot(task.Controller.Y.Quantity.FullNameWithUnits, fns) { ShowCensored = ShowCensored };
                if (failure)
                    plot.YAxis.Title = "Failure probability";
                return plot;
            }

            /// <summary>
            /// Transforms each event point's S, leaving out the points the transform cannot take.
            /// </summary>
            Plot TransformedPlot()
            {
                SurvivalFunctionTask task = Task;
                bool logLog = Type == Types.LogLogS;
                string time = task.Controller.Y.Quantity.FullNameWithUnits;
                var plot = new XYPlot(logLog ? "log " + time : time, logLog ? "log [-log S(t)]" : "-log S(t)");
                // Points with S = 0 or S = 1 are dropped because −log 0 and log(−log 1) are
                // infinite, and LogLogS also drops T ≤ 0 for log T. For example, at T = 10 with S
                // = 0.5, LogS plots (10, 0.693) and LogLogS plots (2.303, −0.367).
                foreach (SurvivalFnResult f in task.SurvivalFns)
                    plot.AddXY(f.Name, f.Fn.EventPoints.Where(p => p.S > 0 && p.S < 1 && (!logLog || p.T > 0))
                        .Select(p => logLog ? new PointD(Math.Log(p.T), Math.Log(-Math.Log(p.S))) : new PointD(p.T, -Math.Log(p.S))));
                // Called once every series is added, so the axes cover all of them.
                plot.UpdateAxes();
                return plot;
            }
        }

        public enum SurvivalFnTables
        {
            /// <summary>
            /// Abbreviated is the default member.
            /// </summary>
            Abbreviated,
            Full,
        }

        /// <summary>
        /// The test of H0: the groups' survival functions are equal, weighted as TestId names
        /// (Fleming-Harrington: S(t−)^p (1 − S(t−))^q).
        /// </summary>
        public class SurvivalFunctionsEqualityHypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds>
        {
            /// <summary>
            /// One two-tailed pair of hypotheses that is shared by every instance.
            /// </summary>
            static readonly Hypotheses[] Equal =
            {
                new Hypotheses(H1.TwoTailedNotEqual, "S₁(t) = S₂(t) = …", "Sᵢ(t) ≠ Sⱼ(t) for some i, j", "The survival functions are equal", "Not all the survival functions are equal")
            };

            /// <summary>
            /// p = 1 and q = 0 are the defaults. By the stated weight, p = q = 0 gives every time a
            /// weight of 1. Only the Fleming-Harrington case reads p and q.
            /// </summary>
            [PersistMember("p")]
            private double _p = 1;

            [PersistMember("q")]
            private double _q;

            public double p
            {
                get { return _p; }
                set { SetOption(ref _p, value); }
            }

            public double q
            {
                get { return _q; }
                set { SetOption(ref _q, value); }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get { return Equal; }
            }

            /// <summary>
            /// The chosen test of the groups (not the combined function).
            /// </summary>
            public SurvivalFnTest Test
            {
                get
                {
                    // Cached test of the per-group functions from Groups only, so the Combined
                    // function from SurvivalFns never enters it.
                    return Cached(() =>
                    {
                        var groups = ((SurvivalFunctionTask)Parent).Groups.Select(g => g.Item2).ToList();
                        switch (TestId)
                        {
                            case TestIds.Wilcoxon:
                                return new WilcoxonTest(groups);
                            case TestIds.TaroneWare:
                                return new TaroneWareTest(groups);
                            case TestIds.FlemingHarrington:
                                return new FlemingHarringtonTest(groups, p, q);
                            // Catches Logrank, its LogRank alias and any value not listed.
                            default:
                                // The cast gives the lambda the common return type SurvivalFnTest,
                                // so Cached can infer its type across the differently typed
                                // branches.
                                return (SurvivalFnTest)new LogRankTest(groups);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                // Here p is the test's p-value, Test.p, not the weight exponent property p of this
                // class.
                get { return Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public enum TestIds
        {
            /// <summary>
            /// First member and so the default TestId; LogRank below has the same value 0.
            /// </summary>
            Logrank,
            Wilcoxon,
            TaroneWare,
            FlemingHarrington,
            LogRank = Logrank,
        }

        /// <summary>
        /// A row of the S(t) table: a time with S(t) after it, its interval and standard error,
        /// the number at risk just before it, the events and the censored at it.
        /// </summary>
        public class Row
        {
            public double T, S, SE;
            public ConfidenceInterval CI;
            /// <summary>
            /// n is the point's AtRisk count.
            /// </summary>
            public int n, EventOccurred, Censored;
        }

        /// <summary>
        /// The results of one survival function (a row of the report's tables).
        /// </summary>
        public class SurvivalFnResult
        {
            public string Name;
            public SurvivalFn Fn;
            public SurvivalFn.MeanEstimator Mean;
            public SurvivalFn.QuantileEstimator Median, Q1, Q3;
            public List<Row> Table;

            public List<Row> TableAbbreviated
            {
                // A new list on each call, holding only the rows of times with at least one event.
                get { return Table.Where(r => r.EventOccurred > 0).ToList(); }
            }
        }

        [PersistMember("Estimator")]
        private Estimators _estimator;

        /// <summary>
        /// The task's level, used by the mean, the quartiles and the table's pointwise intervals.
        /// </summary>
        [PersistMember("ConfidenceLevel")]
        private ConfidenceLevel _confidenceLevel = 0.95;

        [PersistMember("ComputationTransformMethod")]
        private ComputationTransformMethods _computationTransformMethod;

        [PersistMember("ShowCombined")]
        private bool _showCombined;

        [PersistMember("ShowMean")]
        private bool _showMean = true;

        /// <summary>
        /// NaN is the default and means that no common τ is set; EndTime and MeanIntergral read it.
        /// </summary>
        [PersistMember("RestrictedMeanEndTime")]
        private double _restrictedMeanEndTime = double.NaN;

        [PersistMember("ShowQuantiles")]
        private bool _showQuantiles = true;

        [PersistMember("ShowSurvivalFnTable")]
        private bool _showSurvivalFnTable;

        [PersistMember("SurvivalFnTable")]
        private SurvivalFnTables _survivalFnTable;

        [PersistMember("SurvivalFunctionPlot")]
        private SurvivaFunctionPlotTask _survivalFunctionPlot;

        /// <summary>
        /// Null until it is set; the controller's Validate checks it for null before reading
        /// Groups.
        /// </summary>
        [PersistMember("SurvivalFunctionsEqualityHypothesisTest")]
        private SurvivalFunctionsEqualityHypothesisTestTask _survivalFunctionsEqualityHypothesisTest;

        [PersistMember("TransformedSurvivalFunctionPlot")]
        private SurvivaFunctionPlotTask _transformedSurvivalFunctionPlot;

        public SurvivalFunctionTask()
        {
            // Only the main plot subtask is created; the transformed plot and the test stay null.
            SurvivalFunctionPlot = new SurvivaFunctionPlotTask();
        }

        public Estimators Estimator
        {
            get { return _estimator; }
            set { SetOption(ref _estimator, value); }
        }

        public ConfidenceLevel ConfidenceLevel
        {
            get { return _confidenceLevel; }
            set { SetOption(ref _confidenceLevel, value); }
        }

        public ComputationTransformMethods ComputationTransformMethod
        {
            get { return _computationTransformMethod; }
            set { SetOption(ref _computationTransformMethod, value); }
        }

        public bool ShowCombined
        {
            get { return _showCombined; }
            set { SetOption(ref _showCombined, value); }
        }

        public bool ShowMean
        {
            get { return _showMean; }
            set { SetOption(ref _showMean, value); }
        }

        /// <summary>
        /// The end τ of the mean's integral: unspecified (NaN), each function's last time; 0, the
        /// last time of all the functions; otherwise τ itself.
        /// </summary>
        public double RestrictedMeanEndTime
        {
            get { return _restrictedMeanEndTime; }
            set { SetOption(ref _restrictedMeanEndTime, value); }
        }

        public bool ShowQuantiles
        {
            get { return _showQuantiles; }
            set { SetOption(ref _showQuantiles, value); }
        }

        public bool ShowSurvivalFnTable
        {
            get { return _showSurvivalFnTable; }
            set { SetOption(ref _showSurvivalFnTable, value); }
        }

        public SurvivalFnTables SurvivalFnTable
        {
            get { return _survivalFnTable; }
            set { SetOption(ref _survivalFnTable, value); }
        }

        public SurvivaFunctionPlotTask SurvivalFunctionPlot
        {
            get { return _survivalFunctionPlot; }
            set { SetOption(ref _survivalFunctionPlot, value); }
        }

        public SurvivalFunctionsEqualityHypothesisTestTask SurvivalFunctionsEqualityHypothesisTest
        {
            get { return _survivalFunctionsEqualityHypothesisTest; }
            set { SetOption(ref _survivalFunctionsEqualityHypothesisTest, value); }
        }

        public SurvivaFunctionPlotTask TransformedSurvivalFunctionPlot
        {
            get { return _transformedSurvivalFunctionPlot; }
            set { SetOption(ref _transformedSurvivalFunctionPlot, value); }
        }

        internal SurvivalReliabilityAnalysisController Controller
        {
            // Gives null when Analysis is null; if Analysis is some other kind of analysis, the
            // cast throws.
            get { return ((SurvivalReliabilityAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The mean's label: " integrated [0, τ]" for a common end time.
        /// </summary>
        public string MeanIntergral
        {
            get
            {
                double tau = EndTime;
                // Empty while τ is NaN. With τ = 0 and times {2, 5, 9}, it reads " integrated [0,
                // 9]".
                return double.IsNaN(tau) ? "" : string.Format(" integrated [0, {0}]", tau);
            }
        }

        double EndTime
        {
            get
            {
                double tau = RestrictedMeanEndTime;
                // Only 0 is replaced, by the largest time across every group's points, or by NaN
                // when there are none; NaN or any other τ is returned unchanged.
                return tau == 0 ? Groups.SelectMany(g => g.Item2.Points).Select(p => p.T).DefaultIfEmpty(double.NaN).Max() : tau;
            }
        }

        /// <summary>
        /// The survival function of each group of X (its levels in the variable's order; "All"
        /// without X). A case with the time, the censor or the factor missing or excluded is left out; a time
        /// is censored where Censor has the CensorState level.
        /// </summary>
        internal List<Tuple<string, SurvivalFn>> Groups
        {
            get
            {
                // Cached, so the dataset is walked only when the cache is rebuilt.
                return Cached(() =>
                {
                    SurvivalReliabilityAnalysisController c = Controller;
                    // Without X the loop below makes one group, and Level returns 0 for every
                    // case.
                    Dimension xLevels = c.X == null ? null : new Sample(c.X).Groups;
                    Dimension censorLevels = c.Censor == null ? null : new Sample(c.Censor).Groups;
                    object state = c.CensorState;
                    int censored = -1;
                    // Matching is by text, and the last matching level wins. Without Censor, or
                    // with no match, censored stays −1.
                    for (int i = 0; censorLevels != null && i < censorLevels.Count; ++i)
                        if (censorLevels.GetLevel(i).ToString() == state?.ToString())
                            censored = i;
                    int groups = xLevels == null ? 1 : xLevels.Count;
                    var times = Enumerable.Range(0, groups).Select(i => new List<double>()).ToArray();
                    var events = Enumerable.Range(0, groups).Select(i => new List<bool>()).ToArray();
                    var values = (IValues<double>)c.Y.Values;
                    // Only the cases that none of Y, X or Censor excludes are read; an absent X or
                    // Censor passes null.
                    foreach (Cursor cursor in c.Y.Dataset.Hierarchy.Cursors.ExcludeAny(c.Y.ExcludedCases, c.X?.ExcludedCases, c.Censor?.ExcludedCases))
                    {
                        // A missing X or Censor value gives −1, so that case is skipped together
                        // with cases missing Y.
                        int g = Level(xLevels, c.X, cursor), s = Level(censorLevels, c.Censor, cursor);
                        if (values.IsMissing(cursor) || g < 0 || s < 0)
                            continue;
                        times[g].Add(values[cursor]);
                        // A time is an event unless Censor exists and its level is the censored
                        // one; with censored = −1 every kept s ≥ 0 counts as an event.
                        events[g].Add(c.Censor == null || s != censored);
                    }
                    // Groups are named "All" or by their level text, and a level with no cases
                    // still gets an empty SurvivalFn.
                    return Enumerable.Range(0, groups).Select(i => Tuple.Create(xLevels == null ? "All" : xLevels.GetLevel(i).ToString(), new SurvivalFn(times[i], events[i]))).ToList();
                });
            }
        }

        // The level's index (0 without the variable), -1 when missing.
        static int Level(Dimension levels, Variable variable, Cursor c)
        {
            if (variable == null)
                return 0;
            // Gives the level's index in levels, or −1 when the value is missing.
            return variable.Values.IsMissing(c) ? -1 : levels.IndexOf(variable.Values, c);
        }

        /// <summary>
        /// Each group's results, then the combined function's with ShowCombined and X.
        /// </summary>
        public List<SurvivalFnResult> SurvivalFns
        {
            get
            {
                return Cached(() =>
                {
                    // A copy, so adding Combined leaves the cached Groups list unchanged.
                    var functions = Groups.ToList();
                    // Combined is added only when X is set. Each point expands into Events +
                    // Censored copies of its time, flagged true for the events and then false for
                    // the censored, in the same order as the times. A point T = 5 with 2 events
                    // and 1 censored gives times 5, 5, 5 and flags true, true, false.
                    if (ShowCombined && Controller.X != null)
                        functions.Add(Tuple.Create("Combined", new SurvivalFn(functions.SelectMany(f => f.Item2.Points.SelectMany(p => Enumerable.Repeat(p.T, p.Events + p.Censored))),
                            functions.SelectMany(f => f.Item2.Points.SelectMany(p => Enumerable.Repeat(true, p.Events).Concat(Enumerable.Repeat(false, p.Censored)))))));
                    bool logLog = ComputationTransformMethod == ComputationTransformMethods.LogLog;
                    // The same τ from EndTime goes to every function's Mean.
                    double z = NormalQuantile(ConfidenceLevel), tau = EndTime;
                    return functions.Select(f => new SurvivalFnResult
                    {
                        Name = f.Item1,
                        Fn = f.Item2,
                        Mean = f.Item2.Mean(tau, ConfidenceLevel),
                        Median = f.Item2.Quantile(0.5, ConfidenceLevel, logLog),
                        Q1 = f.Item2.Quantile(0.25, ConfidenceLevel, logLog),
                        Q3 = f.Item2.Quantile(0.75, ConfidenceLevel, logLog),
                        Table = f.Item2.Points.Select(p => new Row
                        {
                            T = p.T, S = p.S, SE = p.SE, n = p.AtRisk, EventOccurred = p.Events, Censored = p.Censored,
                            CI = new ConfidenceInterval(ConfidenceLevel, SurvivalFn.PointwiseCI(p, z, logLog))
                        }).ToList()
                    }).ToList();
                });
            }
        }

        static double NormalQuantile(ConfidenceLevel level)
        {
            // The two-sided critical value: 0.95 gives InverseCCDF(0.025) ≈ 1.96, and 0.90 gives
            // InverseCCDF(0.05) ≈ 1.645.
            return IxmeRa.Core.Distributions.NormalDistribution.Standard.InverseCCDF((1 - level) / 2);
        }
    }
}
