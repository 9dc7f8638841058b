/*
 * Configures and computes multiple comparisons of a quantitative Y across the groups of X. The
 * chosen Method selects one comparisons class from IxmeRa.Statistics.IndependentSamples. That
 * class is built from the parent's Groups and names at the ParameterEstimate confidence level. The
 * result is cached and wrapped so each contrast becomes a ContrastRow, which carries a
 * ContrastSignificance only when a HypothesisTest subtask exists. The mean-mean scatter subtask
 * reads the same cached comparisons back through its Parent. Validate rejects groups under two
 * observations and the WILLIAMS and Games methods.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// Multiple comparisons of the groups: individual (Student's t, Wilcoxon-Mann-Whitney), all
    /// pairs (Tukey-Kramer, Steel-Dwass-Critchlow-Fligner), with the best (Hsu), against a control
    /// (Dunnett, Steel) or all contrasts (Scheffé).
    /// </summary>
    public class MultipleComparisonTask : QuantitativeTask
    {
        /// <summary>
        /// Sets which end Hsu's comparison with the best treats as best: Max passes true to HsuMCB.
        /// Largest and Smallest share the values of Max and Min, so they compare equal to them.
        /// </summary>
        public enum BestFn
        {
            Max,
            Min,
            Largest = Max,
            Smallest = Min,
        }

        /// <summary>
        /// Hypothesis settings for the comparisons: its SignificanceLevel decides each contrast's
        /// ContrastSignificance, and its list offers one two-sided hypothesis of equal pair means.
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
            /// <summary>
            /// A contrast's significance at the task's level (the report's row selector).
            /// </summary>
            public class ContrastSignificance
            {
                internal ContrastSignificance(MultipleComparisons.Contrast contrast, HypothesisTestTask task)
                {
                    // The contrast's p-value is judged against the task's level at construction,
                    // and the level and hypotheses are stored alongside so the row shows what it
                    // was judged with.
                    IsSignificantContrast = contrast.Test.p.IsSignificant(task.SignificanceLevel);
                    SignificanceLevel = task.SignificanceLevel;
                    Hypotheses = task.Hypotheses;
                }

                public bool IsSignificantContrast { get; private set; }
                public Probability SignificanceLevel { get; private set; }
                public Hypotheses Hypotheses { get; private set; }
            }

            /// <summary>
            /// One array is shared by every instance and holds a single two-tailed pair: H0 that a
            /// pair's mean difference is zero.
            /// </summary>
            static readonly Hypotheses[] Equal =
            {
                new Hypotheses(H1.TwoTailedNotEqual, "μᵢ − μⱼ = 0", "μᵢ − μⱼ ≠ 0", "The means of the pair are equal", "The means of the pair differ")
            };

            public override IList<Hypotheses> HypothesesList
            {
                get { return Equal; }
            }
        }

        /// <summary>
        /// The mean-mean scatter plot option of a quantitative task: its three persisted settings
        /// change through SetOption, and Plot finds its data through the Parent task.
        /// </summary>
        public class MeanMeanScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                MeanBased,
                MeanDifference,
            }

            [PersistMember("Type")]
            private Types _type;

            [PersistMember("ShowIdentity")]
            private bool _showIdentity = true;

            [PersistMember("ShowReferenceBand")]
            private bool _showReferenceBand;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public bool ShowIdentity
            {
                get { return _showIdentity; }
                set { SetOption(ref _showIdentity, value); }
            }

            public bool ShowReferenceBand
            {
                get { return _showReferenceBand; }
                set { SetOption(ref _showReferenceBand, value); }
            }

            /// <summary>
            /// The mean-mean scatter plot of the pairs' differences with their intervals: the
            /// comparisons of all pairs (Student's t, Tukey-Kramer, Scheffé) of a multiple comparison
            /// task, or the mean difference of a location task's two groups; null otherwise.
            /// </summary>
            public IxmeRa.Statistics.Plots.MeanMeanScatterPlot Plot
            {
                get
                {
                    // The plot is built once from the parent's groups and comparisons. It is null
                    // when there is no model, there are fewer than two groups, or no interval
                    // source applies.
                    return Cached(() =>
                    {
                        var task = Parent as QuantitativeTask;
                        var model = task?.Model;
                        if (model == null || task.Groups.Length < 2)
                            return null;
                        // Average throws on an empty group, so every group needs at least one
                        // value here.
                        var means = task.Groups.Select(g => g.Average()).ToList();
                        System.Func<int, int, IxmeRa.Stdlib.Maths.Interval> ci = null;
                        var comparisons = task is MultipleComparisonTask ? ((MultipleComparisonTask)task).MultipleComparisons?.Comparisons : null;
                        // Only these three comparison classes supply the pair intervals. For any
                        // other method, or with no comparisons, ci stays null, and so does the
                        // plot unless the location branch below sets it.
                        if (comparisons is StudentTIndividualComparisons || comparisons is TukeyKramerMCA || comparisons is ScheffeACC)
                            ci = comparisons.DifferenceCI;
                        var location = task as LocationTask;
                        var estimate = location?.ParameterEstimate?.Estimate as MeanDifferenceEstimator;
                        // A location task has one two-group interval, so the lambda ignores i and
                        // j and returns it for the only pair. When the comparison is reversed, the
                        // limits are negated and swapped, so (1.2, 3.4) becomes (−3.4, −1.2).
                        if (estimate != null && model.Names.Count == 2)
                        {
                            var limits = estimate.CI.Limits;
                            bool reversed = location.ParameterEstimate.Comparison.Reversed;
                            ci = (i, j) => reversed ? new IxmeRa.Stdlib.Maths.Interval(-limits.b, -limits.a) : limits;
                        }
                        return ci == null ? null : new IxmeRa.Statistics.Plots.MeanMeanScatterPlot(model.Y.Quantity.Name, model.Names, means, ci);
                    });
                }
            }
        }

        /// <summary>
        /// The methods; the ribbon's buttons pass them by number in this order (TukeyKramer 0 ...
        /// Scheffe 7).
        /// </summary>
        public enum Methods
        {
            TukeyKramer,
            Hsu,
            StudentsT,
            WilcoxonMannWhitney,
            Npsdcf,
            Npsd,
            Dunnett,
            Scheffe,
            /// <summary>
            /// WILLIAMS and Games are numbered 8 and 9 but have no case in the switch of
            /// MultipleComparisons; Validate stops them with a message on the Method option.
            /// </summary>
            WILLIAMS,
            Games,
            /// <summary>
            /// The aliases share their targets' values, so no switch or comparison can tell LSD
            /// from StudentsT, or Steel from Npsd.
            /// </summary>
            LSD = StudentsT,
            TUKEY = TukeyKramer,
            StudentT = StudentsT,
            Wilcoxon = WilcoxonMannWhitney,
            SteelDwassCritchlowFligner = Npsdcf,
            Steel = Npsd,
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }

        public enum Types
        {
            All,
            Significance,
            Individual,
            AllPairs,
            WithBest,
            AgainstControl,
        }

        /// <summary>
        /// The type starts as AllPairs, matching the default method TukeyKramer (value 0).
        /// </summary>
        [PersistMember("Type")]
        private Types _type = Types.AllPairs;

        [PersistMember("Method")]
        private Methods _method;

        /// <summary>
        /// Stored as the level's text, not the level object, and matched by name against
        /// Model.Names.
        /// </summary>
        [PersistMember("ControlGroup")]
        private string _controlGroup;

        [PersistMember("Best")]
        private BestFn _best;

        [PersistMember("Ordered")]
        private bool _ordered;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("MeanMeanScatterPlot")]
        private MeanMeanScatterPlotTask _meanMeanScatterPlot;

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        public Methods Method
        {
            get { return _method; }
            set { SetOption(ref _method, value); }
        }

        /// <summary>
        /// The control group (a level of X) of the comparisons against a control; the first level
        /// when none is chosen.
        /// </summary>
        public object ControlGroup
        {
            // Resolves the stored name to a level of X. A null name, or one not among Model.Names,
            // gives index −1 and falls back to level 0: with names A, B, C and a stored D, the
            // getter returns the first level, A.
            get
            {
                var model = Model;
                if (model == null || model.Names.Count == 0)
                    return null;
                int i = model.Names.IndexOf(_controlGroup);
                return model.XDimension.GetLevel(i < 0 ? 0 : i);
            }
            // A null value stores null, which the getter reads as the first level.
            set { SetOption(ref _controlGroup, value?.ToString()); }
        }

        public BestFn Best
        {
            get { return _best; }
            set { SetOption(ref _best, value); }
        }

        /// <summary>
        /// The contrasts in the order of the groups' means.
        /// </summary>
        public bool Ordered
        {
            get { return _ordered; }
            set { SetOption(ref _ordered, value); }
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

        public MeanMeanScatterPlotTask MeanMeanScatterPlot
        {
            get { return _meanMeanScatterPlot; }
            set { SetOption(ref _meanMeanScatterPlot, value); }
        }

        /// <summary>
        /// A row of the comparisons: the contrast, and its significance when the task tests.
        /// </summary>
        public class ContrastRow
        {
            internal ContrastRow(MultipleComparisons.Contrast contrast, HypothesisTestTask test)
            {
                Name = contrast.Name;
                Parameter = contrast.Parameter;
                Test = contrast.Test;
                HypothesisTest = test == null ? null : new HypothesisTestTask.ContrastSignificance(contrast, test);
            }

            public string Name { get; private set; }
            public Estimator Parameter { get; private set; }
            public IxmeRa.Core.Statistics.Inference.HypothesisTest Test { get; private set; }
            public HypothesisTestTask.ContrastSignificance HypothesisTest { get; private set; }
        }

        /// <summary>
        /// The comparisons of the chosen method (IxmeRa.Statistics.IndependentSamples) at the
        /// estimate's confidence level (0.95 without one); null with fewer than 2 groups.
        /// </summary>
        public MultipleComparisonsResult MultipleComparisons
        {
            get
            {
                // The result is cached, and it is null with fewer than two groups, so the report
                // and the scatter plot must handle a null.
                return Cached(() =>
                {
                    var groups = Groups;
                    if (groups.Length < 2)
                        return null;
                    // Without a ParameterEstimate subtask the intervals use a level of 0.95.
                    var level = ParameterEstimate != null ? ParameterEstimate.ConfidenceLevel : (ConfidenceLevel)0.95;
                    var names = Model.Names;
                    // Maps the control level back to its index; Max keeps index 0 when its text is
                    // not found among the names.
                    int control = System.Math.Max(0, names.IndexOf(ControlGroup == null ? null : ControlGroup.ToString()));
                    IxmeRa.Statistics.IndependentSamples.MultipleComparisons result;
                    switch (Method)
                    {
                        case Methods.StudentsT:
                            result = new StudentTIndividualComparisons(groups, names, level);
                            break;
                        case Methods.WilcoxonMannWhitney:
                            result = new WilcoxonIndividualComparisons(groups, names, level);
                            break;
                        case Methods.Npsdcf:
                            result = new DwassSteelCrithlowFlignerMCA(groups, names, level);
                            break;
                        case Methods.Hsu:
                            // Best == Max makes Hsu's procedure compare against the largest mean;
                            // Min makes it compare against the smallest.
                            result = new HsuMCB(groups, names, Best == BestFn.Max, level);
                            break;
                        case Methods.Dunnett:
                            result = new DunnettMCC(groups, names, control, level);
                            break;
                        case Methods.Npsd:
                            result = new SteelMCC(groups, names, control, level);
                            break;
                        case Methods.Scheffe:
                            result = new ScheffeACC(groups, names, level);
                            break;
                        // TukeyKramer and every value without its own case, WILLIAMS and Games
                        // included, build Tukey-Kramer here.
                        default:
                            result = new TukeyKramerMCA(groups, names, level);
                            break;
                    }
                    // The current HypothesisTest is passed on; when it is null, each row's
                    // HypothesisTest is null too.
                    return new MultipleComparisonsResult(result, HypothesisTest);
                });
            }
        }

        /// <summary>
        /// The method's comparisons as the report shows them (Contrasts, one row each).
        /// </summary>
        public class MultipleComparisonsResult
        {
            internal MultipleComparisonsResult(IxmeRa.Statistics.IndependentSamples.MultipleComparisons comparisons, HypothesisTestTask test)
            {
                Comparisons = comparisons;
                // Rows follow the order of comparisons.Contrasts, and each row reads the
                // contrast's name, estimate and test once, when built.
                Contrasts = comparisons.Contrasts.Select(c => new ContrastRow(c, test)).ToList();
            }

            public IxmeRa.Statistics.IndependentSamples.MultipleComparisons Comparisons { get; private set; }
            public IList<ContrastRow> Contrasts { get; private set; }
        }

        /// <summary>
        /// Each group needs at least two observations, and the two methods without a case are
        /// refused, with the message naming the option.
        /// </summary>
        internal void Validate()
        {
            CheckGroupSize(2, "multiple comparison");
            if (Method == Methods.WILLIAMS || Method == Methods.Games)
                throw new IxmeRa.Stdlib.PropertyException(this, "Method", new System.Exception(string.Format("The {0} method is not offered; choose another.", Method)));
        }
    }
}
