/*
 * Holds Y's dispersion options as two optional subtasks, one building a variance or SD estimator
 * from Y's values and the other a chi-squared test of the hypothesized value. Both read the values
 * through YSamples and build their result inside Cached. They take the confidence level, bounds,
 * H1 direction and significance level from their base classes. Validate rejects a hypothesized
 * value that is not positive and finite.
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
    /// The spread of Y: the variance or SD with its chi-squared confidence interval, and the
    /// chi-squared test of a hypothesized SD (normal data).
    /// </summary>
    public class DispersionTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Variance,
            SD,
            /// <summary>
            /// StandardDeviation shares SD's underlying value, so either name selects the SD
            /// estimator below.
            /// </summary>
            StandardDeviation = SD,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.TestIds>
        {
            /// <summary>
            /// Defaults to 1, a positive finite value, so a new test passes Validate before the
            /// user types anything.
            /// </summary>
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue = 1;

            /// <summary>
            /// The hypothesized SD σ0.
            /// </summary>
            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set
                {
                    // The hypotheses text embeds this value, so HypothesesList is re-announced,
                    // but only when SetOption reports an actual change.
                    if (SetOption(ref _hypothesizedValue, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get { return Hypotheses.Directional("σ", HypothesizedValue.ToString()); }
            }

            public HypothesisTest Test
            {
                // The test is built from Y's values, the direction of the chosen H1 and the
                // hypothesized value.
                get { return Cached(() => (HypothesisTest)new X2VarianceTest(YSamples.Values(this), Hypotheses.H1Direction, HypothesizedValue)); }
            }

            public bool IsSignificant
            {
                // False when there is no test; otherwise the p-value is compared with the chosen
                // significance level.
                get { return Test != null && Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators>
        {
            public Estimator Estimate
            {
                get
                {
                    // Any choice other than Variance, including the StandardDeviation alias,
                    // builds the SD estimator.
                    return Cached(() => Estimator == Estimators.Variance
                        ? new VarianceEstimator(YSamples.Values(this), ConfidenceLevel, ConfidenceBounds.Bounds)
                        : (Estimator)new SDEstimator(YSamples.Values(this), ConfidenceLevel, ConfidenceBounds.Bounds));
                }
            }
        }

        public enum TestIds
        {
            X2,
            ChiSquareTest = X2,
        }

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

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

        internal void Validate()
        {
            // The negated "positive and finite" form also rejects NaN, for which every comparison
            // is false; e.g. 0, -2, NaN and +∞ all throw, while 0.5 passes.
            if (HypothesisTest != null && !(HypothesisTest.HypothesizedValue > 0 && !double.IsInfinity(HypothesisTest.HypothesizedValue)))
                throw new PropertyException(HypothesisTest, "HypothesizedValue", new Exception("The hypothesized SD must be a positive number."));
        }
    }
}
