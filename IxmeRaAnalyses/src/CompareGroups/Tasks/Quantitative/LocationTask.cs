/*
 * Estimates and tests the difference in location between groups. HypothesisTestTask turns TestId
 * and IsEquivalenceTest into one HypothesisTest, and ParameterEstimateTask turns Estimator and
 * ComputationMethod into one Estimator. Both need exactly two groups except for the k-group tests.
 * Both sub-tasks reach this task through Parent for the groups, the ordered Pair and the known
 * population SDs. The test takes its group order from Comparison, which follows the estimate's
 * Reversed flag when an estimate exists. Validate checks the test before the estimate and throws a
 * PropertyException at the first rule broken.
 */
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// The difference in location of the groups: an estimate of the difference of two groups
    /// (mean difference, standardized mean difference, Hodges-Lehmann shift) and a test (two
    /// groups: Z, Student's t, Welch's t, Wilcoxon-Mann-Whitney, TOST; k groups: one-way ANOVA,
    /// Welch's ANOVA, Kruskal-Wallis), by IxmeRa.Statistics.IndependentSamples.
    /// </summary>
    public class LocationTask : QuantitativeTask
    {
        /// <summary>
        /// The long names carry the same values as the short ones; for example, MeanDifference
        /// reads as Mean.
        /// </summary>
        public enum Estimators
        {
            Mean,
            HodgesLehmann,
            StandardizedMean,
            NoncentralT,
            Moses,
            Median,
            Midpoint,
            MeanDifference = Mean,
            HodgesLehmannLocationShift = HodgesLehmann,
            StandardizedMeanDifference = StandardizedMean,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds>
        {
            /// <summary>
            /// Defaults to 0, meaning no difference.
            /// </summary>
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue;

            [PersistMember("IsEquivalenceTest")]
            private bool _isEquivalenceTest;

            /// <summary>
            /// The equivalence margin defaults to [−1, 1], and Validate requires the lower bound to
            /// be below the upper one.
            /// </summary>
            [PersistMember("LowerEquivalenceBound")]
            private double _lowerEquivalenceBound = -1;

            [PersistMember("UpperEquivalenceBound")]
            private double _upperEquivalenceBound = 1;

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set { SetOption(ref _hypothesizedValue, value); }
            }

            public bool IsEquivalenceTest
            {
                get { return _isEquivalenceTest; }
                set { SetOption(ref _isEquivalenceTest, value); }
            }

            public double LowerEquivalenceBound
            {
                get { return _lowerEquivalenceBound; }
                set { SetOption(ref _lowerEquivalenceBound, value); }
            }

            public double UpperEquivalenceBound
            {
                get { return _upperEquivalenceBound; }
                set { SetOption(ref _upperEquivalenceBound, value); }
            }

            /// <summary>
            /// Indexed by (int)TestId in Validate, so its order must match the TestIds values from
            /// StudentsT to KruskalWallis.
            /// </summary>
            static readonly string[] Names = { "Student's t test", "Z test", "Welch t test", "Wilcoxon-Mann-Whitney test", "ANOVA", "Welch ANOVA", "Kruskal-Wallis test" };

            LocationTask Location
            {
                get { return (LocationTask)Parent; }
            }

            /// <summary>
            /// The test compares two groups (it has a hypothesized difference).
            /// </summary>
            public bool Is2SampleTest
            {
                // Relies on the enum order: StudentsT, Z, Welch and WilcoxonMannWhitney (values 0
                // to 3) are the two-sample tests, and the ANOVAs and Kruskal-Wallis come after
                // them.
                get { return TestId <= TestIds.WilcoxonMannWhitney; }
            }

            public Interval EquivalenceInterval
            {
                get { return new Interval(LowerEquivalenceBound, UpperEquivalenceBound); }
            }

            /// <summary>
            /// The parameter tested, e.g. "μA − μB".
            /// </summary>
            public string Symbol
            {
                get
                {
                    var c = Location.Comparison;
                    string parameter = TestId == TestIds.WilcoxonMannWhitney ? "Δ" : "μ";
                    // Wilcoxon-Mann-Whitney tests a shift Δ, and the other tests a mean
                    // difference. With no comparison, only the bare letter is returned.
                    return c == null ? parameter : TestId == TestIds.WilcoxonMannWhitney ? "Δ(" + c.X0 + ", " + c.X1 + ")" : "μ" + c.X0 + " − μ" + c.X1;
                }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    // An equivalence test puts H0 outside the margin and H1 inside it, whatever
                    // the TestId.
                    if (IsEquivalenceTest)
                        return new[] { new Hypotheses(H1.TwoTailedNotEqual, Symbol + " ∉ " + EquivalenceInterval, Symbol + " ∈ " + EquivalenceInterval, "The means are not equivalent", "The means are equivalent") };
                    // Two-sample tests get the directional choices against HypothesizedValue;
                    // k-group tests get a single two-tailed hypothesis.
                    if (Is2SampleTest)
                        return Hypotheses.Directional(Symbol, HypothesizedValue.ToString());
                    return TestId == TestIds.KruskalWallis
                        ? new[] { new Hypotheses(H1.TwoTailedNotEqual, "F₁ = F₂ = … = Fₖ", "Fᵢ ≠ Fⱼ for some i, j", "The groups have the same distribution", "The distributions of some groups differ") }
                        : new[] { new Hypotheses(H1.TwoTailedNotEqual, "μ₁ = μ₂ = … = μₖ", "μᵢ ≠ μⱼ for some i, j", "The means are equal", "Some means differ") };
                }
            }

            H1 Direction
            {
                // Two-tailed until a hypothesis is chosen.
                get { return Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction; }
            }

            /// <summary>
            /// The chosen test of the groups; a TOSTTest (Student's or Welch's SE and DF) for an
            /// equivalence test.
            /// </summary>
            public HypothesisTest Test
            {
                get
                {
                    return Cached<HypothesisTest>(() =>
                    {
                        var location = Location;
                        var groups = location.Groups;
                        // No test is built for fewer than two groups.
                        if (groups.Length < 2)
                            return null;
                        bool reversed = location.Comparison != null && location.Comparison.Reversed;
                        // The pair exists only for exactly two groups and is ordered by
                        // Comparison; the k-group branches use all groups.
                        var pair = groups.Length == 2 ? location.Pair(reversed) : null;
                        if (IsEquivalenceTest)
                        {
                            // The equivalence test builds a t test at 0 only to take its
                            // difference, SE and DF. It uses Welch's test when TestId is Welch and
                            // Student's for any other id.
                            IxmeRa.Statistics.IndependentSamples.TTest t = TestId == TestIds.Welch
                                ? (IxmeRa.Statistics.IndependentSamples.TTest)new WelchTTest(pair[0], pair[1], H1.TwoTailedNotEqual, 0)
                                : new StudentTTest(pair[0], pair[1], H1.TwoTailedNotEqual, 0);
                            return new TOSTTest(t.Difference, t.SE, t.TDistribution.DF, LowerEquivalenceBound, UpperEquivalenceBound);
                        }
                        switch (TestId)
                        {
                            case TestIds.Z:
                                // Each group gets its population SD in pair order. When reversed,
                                // pair[0] is the second group, so it takes SD(1), which is
                                // PopulationSD2.
                                return new IxmeRa.Statistics.IndependentSamples.ZTest(pair[0], pair[1], location.SD(reversed ? 1 : 0), location.SD(reversed ? 0 : 1), Direction, HypothesizedValue);
                            case TestIds.StudentsT:
                                return new StudentTTest(pair[0], pair[1], Direction, HypothesizedValue);
                            case TestIds.Welch:
                                return new WelchTTest(pair[0], pair[1], Direction, HypothesizedValue);
                            case TestIds.WilcoxonMannWhitney:
                                return new WilcoxonMannWhitneyTest(pair[0], pair[1], Direction, HypothesizedValue);
                            case TestIds.WelchOneWayANOVA:
                                return new WelchANOVA(groups);
                            case TestIds.KruskalWallis:
                                return new KruskalWallisTest(groups);
                            default:
                                // One-way ANOVA is the default branch.
                                return new ANOVA(groups);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }

            internal void Validate()
            {
                var location = Location;
                // For an equivalence test, its own name replaces the test's name in messages.
                string name = IsEquivalenceTest ? "equivalence test" : Names[(int)TestId];
                if (Is2SampleTest || IsEquivalenceTest)
                    location.CheckTwoGroups(name);
                // Wilcoxon-Mann-Whitney, Kruskal-Wallis, Z and one-way ANOVA accept groups of one
                // case. Student's t, Welch's t and Welch's ANOVA need two cases per group.
                location.CheckGroupSize(TestId == TestIds.WilcoxonMannWhitney || TestId == TestIds.KruskalWallis || TestId == TestIds.Z || TestId == TestIds.One_way_ANOVA ? 1 : 2, name);
                // Written as !(a < b) so that NaN bounds are rejected as well.
                if (IsEquivalenceTest && !(LowerEquivalenceBound < UpperEquivalenceBound))
                    throw new IxmeRa.Stdlib.PropertyException(this, "LowerEquivalenceBound", new System.Exception("The lower equivalence bound must be less than the upper bound."));
                // The known SDs are checked only for the plain Z test, because the equivalence
                // branch uses a t test.
                if (TestId == TestIds.Z && !IsEquivalenceTest)
                    location.CheckPopulationSDs();
            }
        }

        /// <summary>
        /// A sub-task with no options of its own.
        /// </summary>
        public class MultipleComparisonTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Cohens_d,
                Hedges_g,
                Z,
                Pooled,
                Satterthwaite,
                CohenD = Cohens_d,
                HedgesG = Hedges_g,
            }

            [PersistMember("Reversed")]
            private bool _reversed;

            LocationTask Location
            {
                get { return (LocationTask)Parent; }
            }

            /// <summary>
            /// The difference estimated: the first group minus the second, or reversed.
            /// </summary>
            public GroupComparison Comparison
            {
                get
                {
                    var list = ComparisonList;
                    // Index 0 is the forward comparison and index 1 the reversed one. Only the
                    // flag is persisted, and setting null stores false.
                    return list.Count == 0 ? null : list[_reversed ? 1 : 0];
                }
                set { SetOption(ref _reversed, value != null && value.Reversed); }
            }

            public IList<GroupComparison> ComparisonList
            {
                get { return GroupComparison.Of(Location.Model); }
            }

            /// <summary>
            /// The estimate of the two groups' difference: the mean difference by the computation
            /// method (Pooled: Student's t interval; Satterthwaite: Welch's; Z: known SDs), Cohen's d
            /// or Hedges' g, or the Hodges-Lehmann shift.
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    return Cached<Estimator>(() =>
                    {
                        var location = Location;
                        // A difference exists only for two groups; otherwise the estimate is null.
                        if (location.Groups.Length != 2)
                            return null;
                        var pair = location.Pair(_reversed);
                        var bounds = ConfidenceBounds.Bounds;
                        // Hodges-Lehmann and the standardized difference return here. Every other
                        // estimator falls through to the mean difference chosen by
                        // ComputationMethod.
                        switch (Estimator)
                        {
                            case Estimators.HodgesLehmann:
                                return new HodgesLehmannLocationShiftEstimator(pair[0], pair[1], ConfidenceLevel, bounds);
                            case Estimators.StandardizedMean:
                                // Hedges' g when ComputationMethod is Hedges_g; Cohen's d for any
                                // other method.
                                return new StandardizedMeanDifferenceEstimator(pair[0], pair[1], ComputationMethod == ComputationMethods.Hedges_g, ConfidenceLevel, bounds);
                        }
                        switch (ComputationMethod)
                        {
                            case ComputationMethods.Satterthwaite:
                                return new MeanDifferenceEstimatorUnEqualVariance(pair[0], pair[1], ConfidenceLevel, bounds);
                            case ComputationMethods.Z:
                                // The known SDs follow the pair order, as in the Z test.
                                return new MeanDifferenceEstimatorKnownVariance(pair[0], pair[1], location.SD(_reversed ? 1 : 0), location.SD(_reversed ? 0 : 1), ConfidenceLevel, bounds);
                            // Pooled, and any method not named above, gives the equal-variance
                            // (Student's t) interval.
                            default:
                                return new MeanDifferenceEstimatorEqualVariance(pair[0], pair[1], ConfidenceLevel, bounds);
                        }
                    });
                }
            }

            internal void Validate()
            {
                Location.CheckTwoGroups("estimate of the difference");
                // Hodges-Lehmann accepts one-case groups; every other estimator needs two cases
                // per group.
                Location.CheckGroupSize(Estimator == Estimators.HodgesLehmann ? 1 : 2, "estimate of the difference");
                // Only the mean difference computed by the Z method needs the known SDs.
                if (Estimator == Estimators.Mean && ComputationMethod == ComputationMethods.Z)
                    Location.CheckPopulationSDs();
            }
        }

        public enum TestIds
        {
            StudentsT,
            Z,
            Welch,
            WilcoxonMannWhitneyLinear,
            One_way_ANOVA,
            WelchOneWayANOVA,
            KruskalWallis,
            StudentT = StudentsT,
            WelchT = Welch,
            WilcoxonMannWhitney = WilcoxonMannWhitneyLinear,
            ANOVA = One_way_ANOVA,
            WelchANOVA = WelchOneWayANOVA,
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("MeanMeanScatterPlot")]
        private Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask _meanMeanScatterPlot;

        [PersistMember("ArePopulationSDsKnown")]
        private bool _arePopulationSDsKnown;

        /// <summary>
        /// NaN by default, so CheckPopulationSDs fails until both SDs are entered.
        /// </summary>
        [PersistMember("PopulationSD1")]
        private double _populationSD1 = double.NaN;

        [PersistMember("PopulationSD2")]
        private double _populationSD2 = double.NaN;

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

        public Quantitative.MultipleComparisonTask.MeanMeanScatterPlotTask MeanMeanScatterPlot
        {
            get { return _meanMeanScatterPlot; }
            set { SetOption(ref _meanMeanScatterPlot, value); }
        }

        /// <summary>
        /// The Z test and interval use the known SDs of the populations of the first and second group.
        /// </summary>
        public bool ArePopulationSDsKnown
        {
            get { return _arePopulationSDsKnown; }
            set { SetOption(ref _arePopulationSDsKnown, value); }
        }

        public double PopulationSD1
        {
            get { return _populationSD1; }
            set { SetOption(ref _populationSD1, value); }
        }

        public double PopulationSD2
        {
            get { return _populationSD2; }
            set { SetOption(ref _populationSD2, value); }
        }

        /// <summary>
        /// The order of the two groups: the estimate's comparison (first − second by default).
        /// </summary>
        internal GroupComparison Comparison
        {
            // Prefers the estimate's comparison, so the test and the estimate share one group
            // order. Otherwise it takes the Model's first comparison, or null if there is none.
            get { return ParameterEstimate != null ? ParameterEstimate.Comparison : GroupComparison.Of(Model).Count > 0 ? GroupComparison.Of(Model)[0] : null; }
        }

        internal double SD(int group)
        {
            // Index 0 gives the first group's SD, and any other index gives the second's.
            return group == 0 ? PopulationSD1 : PopulationSD2;
        }

        internal void CheckPopulationSDs()
        {
            // Passes only when the flag is set and both SDs are positive numbers; NaN fails the >
            // 0 test. The error is reported on PopulationSD1 whichever SD is at fault.
            if (!ArePopulationSDsKnown || !(PopulationSD1 > 0) || !(PopulationSD2 > 0))
                throw new IxmeRa.Stdlib.PropertyException(this, "PopulationSD1", new System.Exception("The Z test needs the known population SDs of both groups (positive numbers)."));
        }

        internal void Validate()
        {
            // The test's checks run before the estimate's.
            if (HypothesisTest != null)
                HypothesisTest.Validate();
            if (ParameterEstimate != null)
                ParameterEstimate.Validate();
        }
    }
}
