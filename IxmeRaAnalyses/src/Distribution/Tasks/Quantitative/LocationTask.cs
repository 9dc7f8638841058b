/*
 * Holds Y's location options: an estimate subtask, a test subtask and the population-SD setting
 * they share through the parent LocationTask. Each subtask casts Parent to LocationTask to reach
 * that setting, reads Y's values through YSamples and builds its result inside Cached. When
 * IsEquivalenceTest is set, the test subtask builds a TOST from the mean and its SE, whatever
 * TestId holds. Validate checks the SD and equivalence-bound combinations that the subtasks rely
 * on.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    /// <summary>
    /// The centre of Y's distribution: an estimate with its confidence interval (mean, t-based or
    /// with a known population SD; median; Hodges-Lehmann) and a test against a hypothesized
    /// value (Student's t, Z with a known SD, Wilcoxon signed-rank, sign), or the t test of
    /// equivalence (TOST) within an interval.
    /// </summary>
    public class LocationTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Mean,
            Median,
            HodgesLehmannLocationShift,
            /// <summary>
            /// PopulationMean and HodgesLehmann share the values of Mean and
            /// HodgesLehmannLocationShift, so the switch in Estimate treats them identically.
            /// </summary>
            PopulationMean = Mean,
            HodgesLehmann = HodgesLehmannLocationShift,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds>
        {
            /// <summary>
            /// Defaults to 0, the value H0 compares the location with until it is set.
            /// </summary>
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue;

            [PersistMember("IsEquivalenceTest")]
            private bool _isEquivalenceTest;

            /// <summary>
            /// The defaults give the interval (-1, 1), which already satisfies Validate's
            /// lower-below-upper rule.
            /// </summary>
            [PersistMember("LowerEquivalenceBound")]
            private double _lowerEquivalenceBound = -1;

            [PersistMember("UpperEquivalenceBound")]
            private double _upperEquivalenceBound = 1;

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set
                {
                    // The directional hypotheses embed this value, so HypothesesList is
                    // re-announced on a change.
                    if (SetOption(ref _hypothesizedValue, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            /// <summary>
            /// Test equivalence (TOST, t-based): H1 is that the mean lies within the equivalence
            /// interval.
            /// </summary>
            public bool IsEquivalenceTest
            {
                get { return _isEquivalenceTest; }
                set
                {
                    // Switching to or from equivalence replaces the whole set of hypotheses, so
                    // HypothesesList is re-announced.
                    if (SetOption(ref _isEquivalenceTest, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            public double LowerEquivalenceBound
            {
                get { return _lowerEquivalenceBound; }
                // A bound change does not re-announce HypothesesList, because the equivalence
                // hypotheses name L and U rather than their values.
                set { SetOption(ref _lowerEquivalenceBound, value); }
            }

            public double UpperEquivalenceBound
            {
                get { return _upperEquivalenceBound; }
                set { SetOption(ref _upperEquivalenceBound, value); }
            }

            public IxmeRa.Stdlib.Maths.Interval EquivalenceInterval
            {
                get { return new IxmeRa.Stdlib.Maths.Interval(LowerEquivalenceBound, UpperEquivalenceBound); }
            }

            /// <summary>
            /// The parameter tested: μ for the t and Z tests, the median η otherwise.
            /// </summary>
            public string Symbol
            {
                // Equivalence always reports μ because the TOST is built from the mean; e.g.
                // Wilcoxon alone gives η, but Wilcoxon with IsEquivalenceTest gives μ.
                get { return TestId == TestIds.T || TestId == TestIds.Z || IsEquivalenceTest ? "μ" : "η"; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    if (IsEquivalenceTest)
                        return new[] { new Hypotheses(H1.TwoTailedNotEqual, string.Format("{0} ≤ L or {0} ≥ U", Symbol), string.Format("L < {0} < U", Symbol), "Not equivalent", "Equivalent") };
                    return Hypotheses.Directional(Symbol, HypothesizedValue.ToString());
                }
            }

            /// <summary>
            /// The test chosen (the TOST t tests when IsEquivalenceTest).
            /// </summary>
            public HypothesisTest Test
            {
                get
                {
                    return Cached(() =>
                    {
                        // The cast throws if Parent is some other type; location is read only by
                        // the Z test.
                        var location = (LocationTask)Parent;
                        double[] y = YSamples.Values(this);
                        H1 h1 = Hypotheses.H1Direction;
                        if (IsEquivalenceTest)
                        {
                            // Only the Estimate and SE of this estimator are passed on to the
                            // TOST.
                            var mean = new MeanEstimator(y, 0.95, Bounds.Both);
                            // The degrees of freedom are n − 1, e.g. 12 values give 11.
                            return (HypothesisTest)new TOSTTest(mean.Estimate, mean.SE, y.Length - 1, LowerEquivalenceBound, UpperEquivalenceBound);
                        }
                        // Any TestId other than Z, Wilcoxon and Sign (that is, T and its aliases)
                        // falls through to Student's t test.
                        switch (TestId)
                        {
                            case TestIds.Z:
                                // The Z test reads PopulationSD even when IsPopulationSDKnown is
                                // false; Validate rejects that combination.
                                return new IxmeRa.Statistics.OneSample.ZTest(y, location.PopulationSD, h1, HypothesizedValue);
                            case TestIds.Wilcoxon:
                                return new WilcoxonTest(y, h1, HypothesizedValue);
                            case TestIds.Sign:
                                return new SignTest(y, h1, HypothesizedValue);
                            default:
                                return new IxmeRa.Statistics.OneSample.TTest(y, h1, HypothesizedValue);
                        }
                    });
                }
            }

            public bool IsSignificant
            {
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                tBased,
                ZBased,
            }

            /// <summary>
            /// The estimate chosen with its confidence interval: the mean's is t-based, or Z-based
            /// with the known population SD.
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    return Cached(() =>
                    {
                        var location = (LocationTask)Parent;
                        double[] y = YSamples.Values(this);
                        var bounds = ConfidenceBounds.Bounds;
                        switch (Estimator)
                        {
                            case Estimators.Median:
                                return new MedianEstimator(y, ConfidenceLevel, bounds);
                            case Estimators.HodgesLehmannLocationShift:
                                return new HodgesLehmannEstimator(y, ConfidenceLevel, bounds);
                            default:
                                // Mean and PopulationMean land here: the interval is Z-based with
                                // PopulationSD whenever the parent marks the SD known, and t-based
                                // otherwise.
                                return location.IsPopulationSDKnown
                                    ? new MeanEstimatorKnownVariance(y, location.PopulationSD, ConfidenceLevel, bounds)
                                    : (Estimator)new MeanEstimator(y, ConfidenceLevel, bounds);
                        }
                    });
                }
            }
        }

        public enum TestIds
        {
            /// <summary>
            /// Z is declared first and so has underlying value 0; each alias equals the test it
            /// names.
            /// </summary>
            Z,
            T,
            Wilcoxon,
            Sign,
            TTest = T,
            StudentT = T,
            ZTest = Z,
            SignTest = Sign,
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("IsPopulationSDKnown")]
        private bool _isPopulationSDKnown;

        /// <summary>
        /// Defaults to 1, which passes Validate's positive check as soon as the SD is marked known.
        /// </summary>
        [PersistMember("PopulationSD")]
        private double _populationSD = 1;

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
        /// The population SD σ is known: the Z test and the mean's Z-based interval use it.
        /// </summary>
        public bool IsPopulationSDKnown
        {
            get { return _isPopulationSDKnown; }
            set { SetOption(ref _isPopulationSDKnown, value); }
        }

        public double PopulationSD
        {
            get { return _populationSD; }
            set { SetOption(ref _populationSD, value); }
        }

        internal void Validate()
        {
            // The SD is needed when it is marked known or when a non-equivalence Z test will use
            // it; an equivalence test never reads it.
            bool needsSD = IsPopulationSDKnown || (HypothesisTest != null && !HypothesisTest.IsEquivalenceTest && HypothesisTest.TestId == TestIds.Z);
            // The negated form also rejects NaN. E.g. PopulationSD 0 with IsPopulationSDKnown
            // throws, but 0 passes when the SD is not marked known and no Z test is chosen.
            if (needsSD && !(PopulationSD > 0 && !double.IsInfinity(PopulationSD)))
                throw new PropertyException(this, "PopulationSD", new Exception("The population SD must be a positive number."));
            // This runs after the value check, so a Z test with an unknown and invalid SD reports
            // PopulationSD first. QuantitativeAnalysis.CreateLocationTest marks the SD known for
            // Z, so a Z test created there passes this check.
            if (HypothesisTest != null && HypothesisTest.TestId == TestIds.Z && !IsPopulationSDKnown && !HypothesisTest.IsEquivalenceTest)
                throw new PropertyException(this, "IsPopulationSDKnown", new Exception("The Z test needs the population SD: tick 'Population SD known' and give it, or choose the t test."));
            // Written as !(L < U) so that equal bounds and NaN bounds both throw; e.g. (-1, 1)
            // passes and (1, 1) throws.
            if (HypothesisTest != null && HypothesisTest.IsEquivalenceTest && !(HypothesisTest.LowerEquivalenceBound < HypothesisTest.UpperEquivalenceBound))
                throw new PropertyException(HypothesisTest, "UpperEquivalenceBound", new Exception("The upper equivalence bound must be above the lower one."));
        }
    }
}
