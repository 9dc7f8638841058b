/*
 * Configures and computes the location part of a paired comparison through two optional subtasks,
 * a hypothesis test and a parameter estimate, plus the known population SD they may share. Both
 * subtasks cast their Parent to this LocationTask to reach the model, the pairs' differences and
 * PopulationSD1. Each builds its statistic lazily inside Cached, from the differences or, for
 * ANOVA and Friedman, from every measurement of the model. Each returns null when the model or the
 * differences are missing. Validate on this class runs the test's checks and then the estimate's,
 * and the first failed check throws a PropertyException naming the option or model role to
 * correct.
 */
using System.Collections.Generic;
using System.Globalization;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    /// <summary>
    /// The difference in location of related measurements: an estimate of the pairs' difference
    /// (mean difference, standardized mean difference, median difference, Hodges-Lehmann shift) and
    /// a test (two measurements: Z, paired Student's t, TOST, Wilcoxon signed-rank, sign; k
    /// measurements: repeated-measures ANOVA, Friedman), by IxmeRa.Statistics.RelatedSamples.
    /// </summary>
    public class LocationTask : QuantitativeTask
    {
        /// <summary>
        /// The estimators in the pane's order; the ribbon's second names (its buttons pass them)
        /// follow. The other names are kept for 003.
        /// </summary>
        public enum Estimators
        {
            DifferenceOfMeans,
            StandardizedDifference,
            MedianOfDifferences,
            HodgesLehmannPseudoMedianOfDifferences,
            HodgesLehmannHodgesLehmann98,
            HodgesLehmannZeroOne,
            HodgesLehmannMean,
            HodgesLehmannMedian,
            SampleMean,
            SampleSignedRank,
            DistributionMean,
            DistributionMedian,
            /// <summary>
            /// The aliases share the values of the first members, so MeanDifference ==
            /// DifferenceOfMeans, and a switch or comparison on either name takes the same branch.
            /// </summary>
            StepperMedian = DifferenceOfMeans,
            MeanSd = StandardizedDifference,
            Hl = MedianOfDifferences,
            MeanCi = HodgesLehmannPseudoMedianOfDifferences,
            MeanDifference = DifferenceOfMeans,
            StandardizedMeanDifference = StandardizedDifference,
            MedianDifference = MedianOfDifferences,
            HodgesLehmannLocationShift = HodgesLehmannPseudoMedianOfDifferences,
        }

        /// <summary>
        /// The tests in the pane's order (Z, Student's t, Wilcoxon, Sign, ANOVA, Friedman); the
        /// ribbon's second names (its buttons pass them) follow. The other names are kept for 003.
        /// </summary>
        public enum TestIds
        {
            TTest,
            ZTest,
            Wilcoxon,
            Sign,
            ANOVA,
            Friedman,
            /// <summary>
            /// These members lie after Friedman, so Validate names them by their enum text,
            /// Is2SampleTest is true for them, and Test builds the default paired t test for them.
            /// </summary>
            OneSample,
            OneSampleParametric,
            OneSampleSigned,
            OneSampleWilcoxon,
            TwoSample,
            TwoSampleParametric,
            /// <summary>
            /// The aliases take values of the first six members, so MeanPaired behaves exactly as
            /// ZTest, and Welsh as Sign, in every check and switch below.
            /// </summary>
            MeanPaired = ZTest,
            MeanIndependent = TTest,
            Quadratic = Wilcoxon,
            Welsh = Sign,
            MannWhitney = ANOVA,
            Z = ZTest,
            StudentT = TTest,
        }

        /// <summary>
        /// Holds the test's options: the test ID from the base class, the hypothesized difference
        /// and the equivalence (TOST) settings. From them it derives the hypotheses offered, the
        /// chosen statistic and the checks run before it is computed.
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds>
        {
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue;

            [PersistMember("IsEquivalenceTest")]
            private bool _isEquivalenceTest;

            /// <summary>
            /// The defaults give the interval [-1, 1], which already satisfies Validate's rule that
            /// the lower bound is below the upper one.
            /// </summary>
            [PersistMember("LowerEquivalenceBound")]
            private double _lowerEquivalenceBound = -1;

            [PersistMember("UpperEquivalenceBound")]
            private double _upperEquivalenceBound = 1;

            /// <summary>
            /// Indexed by the TestIds value in Validate, so entries 0 to 5 must stay in the order
            /// TTest, ZTest, Wilcoxon, Sign, ANOVA, Friedman.
            /// </summary>
            static readonly string[] Names = { "Student's t test", "Z test", "Wilcoxon test", "sign test", "ANOVA", "Friedman test" };

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set { SetOption(ref _hypothesizedValue, value); }
            }

            /// <summary>
            /// TOST: the paired t tests of the mean difference against both equivalence bounds.
            /// </summary>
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
            /// The cast requires the task to be attached under a LocationTask; detached, Parent
            /// gives no location to read the data from.
            /// </summary>
            LocationTask Location
            {
                get { return (LocationTask)Parent; }
            }

            /// <summary>
            /// The test compares two measurements (it has a hypothesized difference).
            /// </summary>
            public bool Is2SampleTest
            {
                // Every ID except ANOVA and Friedman counts as a two-measurement test, including
                // the members from OneSample on.
                get { return TestId != TestIds.ANOVA && TestId != TestIds.Friedman; }
            }

            public Interval EquivalenceInterval
            {
                get { return new Interval(LowerEquivalenceBound, UpperEquivalenceBound); }
            }

            /// <summary>
            /// The parameter tested: the mean difference μΔ, the shift Δ (Wilcoxon) or the median
            /// difference θΔ (sign).
            /// </summary>
            public string Symbol
            {
                get { return TestId == TestIds.Wilcoxon ? "Δ" : TestId == TestIds.Sign ? "θΔ" : "μΔ"; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    // An equivalence test offers only one pair of hypotheses, whatever the test
                    // ID: not equivalent (outside the bounds) against equivalent (inside them).
                    if (IsEquivalenceTest)
                        return new[] { new Hypotheses(H1.TwoTailedNotEqual, Symbol + " ∉ " + EquivalenceInterval, Symbol + " ∈ " + EquivalenceInterval, "The means are not equivalent", "The means are equivalent") };
                    // A two-measurement test offers the directional hypothesis pairs for the
                    // symbol, against HypothesizedValue written in the current culture, so 0.5
                    // appears as "0,5" under a comma-decimal culture.
                    if (Is2SampleTest)
                        return Hypotheses.Directional(Symbol, HypothesizedValue.ToString(CultureInfo.CurrentCulture));
                    // The k-measurement tests have only the two-tailed form: equal medians for
                    // Friedman, equal means for ANOVA.
                    return TestId == TestIds.Friedman
                        ? new[] { new Hypotheses(H1.TwoTailedNotEqual, "θ₁ = θ₂ = … = θₖ", "θᵢ ≠ θⱼ for some i, j", "The medians are equal", "Some medians differ") }
                        : new[] { new Hypotheses(H1.TwoTailedNotEqual, "μ₁ = μ₂ = … = μₖ", "μᵢ ≠ μⱼ for some i, j", "The means are equal", "Some means differ") };
                }
            }

            H1 Direction
            {
                // With no hypotheses chosen yet, the tests are built two-tailed.
                get { return Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction; }
            }

            /// <summary>
            /// The chosen test; a TOSTTest (paired t) for an equivalence test.
            /// </summary>
            public HypothesisTest Test
            {
                get
                {
                    // The test is built once and reused through Cached; it is null when there is
                    // no model, or when a test that needs the differences has none.
                    return Cached<HypothesisTest>(() =>
                    {
                        var location = Location;
                        var model = location.Model;
                        if (model == null)
                            return null;
                        var d = location.Differences;
                        if (IsEquivalenceTest)
                        {
                            if (d == null)
                                return null;
                            // The two-tailed t test against 0 is built only to obtain the mean
                            // difference, its standard error and its degrees of freedom, which
                            // TOSTTest tests against both bounds; Direction and HypothesizedValue
                            // play no part in it.
                            var t = new StudentTTest(d, H1.TwoTailedNotEqual, 0);
                            return new TOSTTest(t.Difference, t.SE, t.TDistribution.DF, LowerEquivalenceBound, UpperEquivalenceBound);
                        }
                        switch (TestId)
                        {
                            // ANOVA and Friedman read every measurement column of the model, so
                            // they are handled before the differences check: the differences are
                            // null unless there are exactly two measurements.
                            case TestIds.ANOVA:
                                return new IxmeRa.Statistics.RelatedSamples.ANOVA(model.Values);
                            case TestIds.Friedman:
                                return new FriedmanTest(model.Values);
                        }
                        // The remaining tests work on the differences alone, which exist only with
                        // exactly two measurements.
                        if (d == null)
                            return null;
                        switch (TestId)
                        {
                            case TestIds.ZTest:
                                // The Z test takes the known SD of the differences from the
                                // parent, not from the sample.
                                return new IxmeRa.Statistics.RelatedSamples.ZTest(d, location.PopulationSD1, Direction, HypothesizedValue);
                            case TestIds.Wilcoxon:
                                return new WilcoxonTest(d, Direction, HypothesizedValue);
                            case TestIds.Sign:
                                return new SignTest(d, Direction, HypothesizedValue);
                            // Covers TTest and any ID not named above (the later members), all as
                            // a paired Student's t test.
                            default:
                                return new StudentTTest(d, Direction, HypothesizedValue);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                // False while no test can be built, so a missing statistic is never reported as
                // significant.
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }

            internal void Validate()
            {
                var location = Location;
                // Example: Sign (3) gives "sign test" from Names; OneSample (6) is past Friedman
                // and gives "OneSample".
                string name = IsEquivalenceTest ? "equivalence test" : TestId <= TestIds.Friedman ? Names[(int)TestId] : TestId.ToString();
                // The equivalence check needs two measurements even when the stored ID is ANOVA or
                // Friedman, because TOST is always built from the paired differences.
                if (Is2SampleTest || IsEquivalenceTest)
                    location.CheckTwoMeasurements(name);
                // The t test, ANOVA and TOST need a sample variance, so they need at least 2
                // complete subjects; the other tests need only 1.
                location.CheckPairs(TestId == TestIds.TTest || TestId == TestIds.ANOVA || IsEquivalenceTest ? 2 : 1, name);
                // Written as a negated less-than, the check also rejects a NaN bound, because any
                // comparison with NaN is false.
                if (IsEquivalenceTest && !(LowerEquivalenceBound < UpperEquivalenceBound))
                    throw new IxmeRa.Stdlib.PropertyException(this, "LowerEquivalenceBound", new System.Exception("The lower equivalence bound must be less than the upper bound."));
                // Only the plain Z test reads the known SD; the equivalence test replaces it with
                // a t-based TOST.
                if (TestId == TestIds.ZTest && !IsEquivalenceTest)
                    location.CheckPopulationSD();
                // This check runs after CheckTwoMeasurements has passed for the Wilcoxon test, so
                // Differences is not null when TrueForAll reads it. Example: differences {0, 0, 0}
                // against 0 leave no nonzero difference to rank.
                if (TestId == TestIds.Wilcoxon && !IsEquivalenceTest && System.Array.TrueForAll(location.Differences, v => v == HypothesizedValue))
                    throw new IxmeRa.Stdlib.PropertyException(this, "HypothesizedValue", new System.Exception("Every difference equals the hypothesized difference: the Wilcoxon test has nothing to rank."));
            }
        }

        /// <summary>
        /// Holds the estimator, its computation method and the plot option. It builds the chosen
        /// estimate of the differences with the confidence level and bounds taken from the base
        /// class.
        /// </summary>
        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            /// <summary>
            /// Cohen's d / Hedges' g for the standardized difference; the t interval (SampleT) or
            /// the known SD of the differences (KnownPopulationZ) for the mean difference.
            /// </summary>
            public enum ComputationMethods
            {
                CohensD,
                HedgesG,
                SampleT,
                KnownPopulationZ,
                CohenD = CohensD,
            }

            [PersistMember("ShowEstimateOnDifferencePlot")]
            private bool _showEstimateOnDifferencePlot;

            public bool ShowEstimateOnDifferencePlot
            {
                get { return _showEstimateOnDifferencePlot; }
                set { SetOption(ref _showEstimateOnDifferencePlot, value); }
            }

            LocationTask Location
            {
                get { return (LocationTask)Parent; }
            }

            /// <summary>
            /// The estimate of the pairs' difference in the analysis' comparison order; null without
            /// two measurements.
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    // Built once through Cached, from the differences in the comparison order
                    // chosen in QuantitativeAnalysis; null when there are not exactly two
                    // measurements.
                    return Cached<Estimator>(() =>
                    {
                        var d = Location.Differences;
                        if (d == null)
                            return null;
                        var bounds = ConfidenceBounds.Bounds;
                        switch (Estimator)
                        {
                            case Estimators.StandardizedDifference:
                                // Any method other than HedgesG, including SampleT and
                                // KnownPopulationZ, yields Cohen's d here.
                                return new StandardizedMeanDifferenceEstimator(d, ComputationMethod == ComputationMethods.HedgesG, ConfidenceLevel, bounds);
                            case Estimators.MedianOfDifferences:
                                return new MedianLocationShiftEstimator(d, ConfidenceLevel, bounds);
                            case Estimators.HodgesLehmannPseudoMedianOfDifferences:
                                return new HodgesLehmannLocationShiftEstimator(d, ConfidenceLevel, bounds);
                        }
                        // DifferenceOfMeans and every estimator not named above fall through to a
                        // mean difference. It uses the known-SD interval only with
                        // KnownPopulationZ and the t interval otherwise.
                        return ComputationMethod == ComputationMethods.KnownPopulationZ
                            ? new MeanDifferenceEstimatorKnownVariance(d, Location.PopulationSD1, ConfidenceLevel, bounds)
                            : new MeanDifferenceEstimator(d, ConfidenceLevel, bounds);
                    });
                }
            }

            internal void Validate()
            {
                Location.CheckTwoMeasurements("estimate of the difference");
                // The mean-based estimators need a sample SD unless the known SD replaces it. They
                // then need 2 complete subjects, and the median and Hodges-Lehmann estimators need
                // 1.
                bool mean = Estimator == Estimators.DifferenceOfMeans || Estimator == Estimators.StandardizedDifference;
                Location.CheckPairs(mean && ComputationMethod != ComputationMethods.KnownPopulationZ ? 2 : 1, "estimate of the difference");
                // Only the known-SD mean interval needs PopulationSD1; the standardized difference
                // does not read it, even with KnownPopulationZ.
                if (Estimator == Estimators.DifferenceOfMeans && ComputationMethod == ComputationMethods.KnownPopulationZ)
                    Location.CheckPopulationSD();
            }
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        /// <summary>
        /// Set true by QuantitativeAnalysis only when a Z test is created, and false for any other
        /// test created there.
        /// </summary>
        [PersistMember("ArePopulationSDsKnown")]
        private bool _arePopulationSDsKnown;

        /// <summary>
        /// NaN until a value is entered, so CheckPopulationSD fails until a positive SD is given.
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

        /// <summary>
        /// The Z test and interval use a known population SD of the differences.
        /// </summary>
        public bool ArePopulationSDsKnown
        {
            get { return _arePopulationSDsKnown; }
            set { SetOption(ref _arePopulationSDsKnown, value); }
        }

        /// <summary>
        /// The known SD of the population of the pairs' differences, which the Z test and interval
        /// use.
        /// </summary>
        public double PopulationSD1
        {
            get { return _populationSD1; }
            set { SetOption(ref _populationSD1, value); }
        }

        /// <summary>
        /// Kept for the pane's second SD box; the paired Z test reads only the SD of the
        /// differences (PopulationSD1).
        /// </summary>
        public double PopulationSD2
        {
            get { return _populationSD2; }
            set { SetOption(ref _populationSD2, value); }
        }

        /// <summary>
        /// Example: ArePopulationSDsKnown true with PopulationSD1 NaN or 0 still throws, because
        /// neither NaN &gt; 0 nor 0 &gt; 0 holds.
        /// </summary>
        internal void CheckPopulationSD()
        {
            if (!ArePopulationSDsKnown || !(PopulationSD1 > 0))
                throw new IxmeRa.Stdlib.PropertyException(this, "PopulationSD1", new System.Exception("The Z test needs the known population SD of the differences (a positive number)."));
        }

        /// <summary>
        /// The test is checked before the estimate, so when both are invalid the test's error is
        /// the one reported.
        /// </summary>
        internal void Validate()
        {
            if (HypothesisTest != null)
                HypothesisTest.Validate();
            if (ParameterEstimate != null)
                ParameterEstimate.Validate();
        }
    }
}
