/*
 * Works out the proportion of each category of Y and tests those proportions against hypothesized
 * values. Counts reads one count per category from the first row of a contingency table of Y.
 * EventIndex turns the stored event name into a position in those counts. The two nested tasks
 * read Counts, EventIndex and Categories through the ProportionsTask that is their Parent, so they
 * must be attached to one before any of their results are read. The test task builds a binomial or
 * score Z test from the event count x and the total n, or a k-category test from all counts
 * against Proportions. The estimate task builds a Wilson or exact proportion estimator and may
 * wrap it as odds. Results are memoized through Cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Categorical
{
    /// <summary>
    /// The proportions of Y's categories: the proportion (or odds) of the event category with its
    /// Wilson score or Clopper-Pearson exact interval, and a test against hypothesized
    /// proportions: exact binomial or score Z for two categories, Pearson's X² or the likelihood
    /// ratio G² goodness of fit for any number.
    /// </summary>
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Proportion,
            Odds,
        }

        /// <summary>
        /// The test's hypotheses, its value π0 and the per-category proportions belong to this
        /// class; which test runs follows TestId from the base class.
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.TestIds>
        {
            public enum Conditions
            {
                Equality,
                Equivalence,
            }

            /// <summary>
            /// The categories with their observed and hypothesized proportions (the pane's grid).
            /// </summary>
            public class HypothesizedValuesList : List<_HypothesizedValue>
            {
            }

            /// <summary>
            /// One row of the grid, holding no proportion of its own: reads go to
            /// Task.Proportions[Index] and writes go through SetProportion, so the task's array is
            /// the only store.
            /// </summary>
            public class _HypothesizedValue
            {
                internal HypothesisTestTask Task;
                internal int Index;

                public string CategoryName { get; internal set; }
                public double ObservedProportion { get; internal set; }

                public double HypothesizedProportion
                {
                    get { return Task.Proportions[Index]; }
                    set { Task.SetProportion(Index, value); }
                }
            }

            [PersistMember("HypothesizedCondition")]
            private Conditions _hypothesizedCondition;

            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue = 0.5;

            /// <summary>
            /// Stays null until a grid row is edited, and is ignored whenever its length differs
            /// from the current number of categories.
            /// </summary>
            [PersistMember("HypothesizedProportions")]
            private double[] _hypothesizedProportions;

            public Conditions HypothesizedCondition
            {
                get { return _hypothesizedCondition; }
                set { SetOption(ref _hypothesizedCondition, value); }
            }

            /// <summary>
            /// π0, the event's hypothesized proportion (two categories).
            /// </summary>
            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set
                {
                    // HypothesesList is rebuilt only when SetOption reports a change, because its
                    // text includes this value.
                    if (SetOption(ref _hypothesizedValue, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            private ProportionsTask Owner_
            {
                get { return (ProportionsTask)Parent; }
            }

            public bool Is2CategoryTest
            {
                // Only Exact and Score are two-category tests; every other TestId counts as
                // k-category, including ChiSquare, FishersExact and the McNemar ids, and in Test
                // those fall to the Pearson default.
                get { return TestId == TestIds.Exact || TestId == TestIds.Score; }
            }

            public bool IsKCategoryTest
            {
                get { return !Is2CategoryTest; }
            }

            /// <summary>
            /// The hypothesized proportions of the categories (equal until set).
            /// </summary>
            internal double[] Proportions
            {
                get
                {
                    int k = Owner_.Counts.Length;
                    // When no valid stored array exists, each category gets an equal share 1/k:
                    // with k = 4 that is {0.25, 0.25, 0.25, 0.25}, and with no categories the
                    // result is an empty array.
                    return _hypothesizedProportions != null && _hypothesizedProportions.Length == k ? _hypothesizedProportions : Enumerable.Repeat(1.0 / k, k).ToArray();
                }
            }

            internal void SetProportion(int i, double value)
            {
                // The edit is made on a copy of the current values, so the first edit also freezes
                // the others' equal shares into storage. With k = 3, setting index 0 to 0.5 stores
                // {0.5, 1/3, 1/3}, which sums to 7/6 and fails Validate until the other values are
                // adjusted.
                var proportions = (double[])Proportions.Clone();
                proportions[i] = value;
                _hypothesizedProportions = proportions;
                OnPropertyChanged("HypothesizedValues");
                OptionChanged();
            }

            public HypothesizedValuesList HypothesizedValues
            {
                get
                {
                    return Cached(() =>
                    {
                        var list = new HypothesizedValuesList();
                        double[] counts = Owner_.Counts;
                        for (int i = 0; i < counts.Length; i++)
                            list.Add(new _HypothesizedValue { Task = this, Index = i, CategoryName = Owner_.Categories.GetLevel(i).ToString(), ObservedProportion = counts[i] / counts.Sum() });
                        return list;
                    });
                }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    // Two-category tests offer directional hypotheses on π, labelled with π0's
                    // text; k-category tests offer only one two-tailed hypothesis.
                    return Is2CategoryTest ? Hypotheses.Directional("π", HypothesizedValue.ToString())
                        : new[] { new Hypotheses(H1.TwoTailedNotEqual, "π = π0", "π ≠ π0", "The proportions are as hypothesized", "The proportions are not as hypothesized") };
                }
            }

            public HypothesisTest Test
            {
                get
                {
                    return Cached(() =>
                    {
                        double[] counts = Owner_.Counts;
                        // x is the event category's count and n is the total of all counts. With
                        // counts {12, 8} and the event at index 1, x = 8 and n = 20.
                        double x = counts[Owner_.EventIndex], n = counts.Sum();
                        switch (TestId)
                        {
                            case TestIds.Exact:
                                return new IxmeRa.Statistics.OneSample.BinomialTest(x, n, Hypotheses.H1Direction, HypothesizedValue);
                            case TestIds.Score:
                                return new BinomialScoreZTest(x, n, Hypotheses.H1Direction, HypothesizedValue);
                            case TestIds.LikelihoodRatio:
                                return new LikelihoodRatioTest(counts, Proportions);
                            default:
                                return (HypothesisTest)new PearsonChiSquaredTest(counts, Proportions);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                // The result is significant only if a test exists and its p value is significant
                // at the task's level.
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }

            internal void Validate()
            {
                // Run this before reading Test: it enforces exactly 2 categories and 0 < π0 < 1
                // for the two-category tests, and for the others at least 2 categories with
                // positive proportions summing to 1 within 1e-9. For example, {0.5, 0.3, 0.2}
                // passes, while {0.5, 0.5, 0} fails on the zero.
                if (Is2CategoryTest && Owner_.Counts.Length != 2)
                    throw new PropertyException(this, "TestId", new Exception("The binomial and score Z tests need a Y with 2 categories: choose Pearson's X² or the likelihood ratio test."));
                if (Is2CategoryTest && !(HypothesizedValue > 0 && HypothesizedValue < 1))
                    throw new PropertyException(this, "HypothesizedValue", new Exception("The hypothesized proportion must lie between 0 and 1."));
                if (!Is2CategoryTest && (Owner_.Counts.Length < 2 || Proportions.Any(p => !(p > 0)) || Math.Abs(Proportions.Sum() - 1) > 1e-9))
                    throw new PropertyException(this, "HypothesizedValues", new Exception("The hypothesized proportions must be positive and add up to 1, for at least 2 categories."));
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Score,
                Exact,
                /// <summary>
                /// These aliases share values with Score and Exact, so either name selects the same
                /// method.
                /// </summary>
                WilsonScore = Score,
                BinomialExact = Exact,
            }

            private ProportionsTask Owner_
            {
                get { return (ProportionsTask)Parent; }
            }

            /// <summary>
            /// The event category (the task's, shared with the test).
            /// </summary>
            public object YEvent
            {
                // The event is stored on the owner, so the estimate and the test always use the
                // same category.
                get { return Owner_.YEvent; }
                set { Owner_.YEvent = value; }
            }

            public IList<object> YCategoryList
            {
                get { return Owner_.Categories.ToList(); }
            }

            public Estimator Estimate
            {
                get
                {
                    return Cached(() =>
                    {
                        double[] counts = Owner_.Counts;
                        double x = counts[Owner_.EventIndex], n = counts.Sum();
                        var bounds = ConfidenceBounds.Bounds;
                        // Exact selects the exact estimator and every other method selects Wilson;
                        // Odds then wraps whichever proportion estimator was built.
                        ProportionEstimator proportion = ComputationMethod == ComputationMethods.Exact
                            ? new ProportionEstimatorExact(x, n, ConfidenceLevel, bounds)
                            : (ProportionEstimator)new ProportionEstimatorWilson(x, n, ConfidenceLevel, bounds);
                        return Estimator == Estimators.Odds ? new OddsEstimator(proportion) : (Estimator)proportion;
                    });
                }
            }
        }

        /// <summary>
        /// The alias members reuse the values of Exact, Score, Pearson and LikelihoodRatio, so each
        /// alias and its base name are the same id.
        /// </summary>
        public enum TestIds
        {
            ChiSquare,
            FishersExact,
            McNemar,
            McNemarExact,
            Exact,
            Score,
            Pearson,
            LikelihoodRatio,
            Binomial = Exact,
            ScoreZ = Score,
            ScoreX2 = Pearson,
            LikelihoodRatioX2 = LikelihoodRatio,
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        // The event category by name; the first category until one is chosen.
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

        /// <summary>
        /// Y's categories present in the data; none without Y.
        /// </summary>
        internal Dimension Categories
        {
            // Without a Y, an empty dimension is returned, so Count is 0 and YEvent is null.
            get { var analysis = (DistributionAnalysisController.Analysis)Analysis; return analysis.Controller.Y == null ? new Dimension<object>() : analysis.Y.Groups; }
        }

        /// <summary>
        /// The count of each category (by the frequency variable when there is one).
        /// </summary>
        internal double[] Counts
        {
            get
            {
                return Cached(() =>
                {
                    if (((DistributionAnalysisController.Analysis)Analysis).Controller.Y == null)
                        return new double[0];
                    var table = new ContingencyTable(((DistributionAnalysisController.Analysis)Analysis).Y);
                    // Y is tabulated as a single row with one column per category, and the counts
                    // are that row's cell N values in column order.
                    return Enumerable.Range(0, table.Columns).Select(j => table[0, j].N).ToArray();
                });
            }
        }

        internal int EventIndex
        {
            get
            {
                var categories = Categories;
                // Levels are matched by their ToString text. A null name, or a name no longer
                // among the categories, falls back to index 0, the first category.
                for (int i = 0; _yEvent != null && i < categories.Count; i++)
                    if (categories.GetLevel(i).ToString() == _yEvent)
                        return i;
                return 0;
            }
        }

        /// <summary>
        /// The category whose proportion is estimated and tested.
        /// </summary>
        public object YEvent
        {
            get { return Categories.Count == 0 ? null : Categories.GetLevel(EventIndex); }
            // Only the text of the value is kept, and null clears the choice back to the first
            // category.
            set { SetOption(ref _yEvent, value?.ToString()); }
        }

        /// <summary>
        /// The pane re-reads the estimate: its Event list follows Y's categories.
        /// </summary>
        internal void OnYChanged()
        {
            OnPropertyChanged("ParameterEstimate");
        }

        internal void Validate()
        {
            // Only the test has preconditions to check here; the estimate task is not validated.
            if (HypothesisTest != null)
                HypothesisTest.Validate();
        }
    }
}
