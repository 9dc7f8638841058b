/*
 * Estimates how well two methods' categorical results agree, from the controller's
 * AgreementCounts. The parameter estimate gives either the observed proportion of agreement, which
 * is the diagonal share of the table, or kappa, plain or weighted. The hypothesis test reuses that
 * kappa when there is one and otherwise computes unweighted kappa on its own. A new task starts
 * with a kappa estimate by the Wald method and no test.
 */
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Qualitative
{
    /// <summary>
    /// The agreement of the two methods' categories: the overall proportion of agreement Po
    /// (Wilson or exact interval), Cohen's kappa or weighted kappa (Fleiss-Cohen-Everitt SEs, Wald
    /// interval) and the Z test of kappa.
    /// </summary>
    public class AgreementTask : IxmeRa.Analyses.Analysis.Task
    {
        [IxmeRa.Stdlib.Persistence.PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public AgreementTask()
        {
            // The default estimate is unweighted kappa, so WeightFn has no effect until the
            // estimator is changed to KappaWeighted.
            ParameterEstimate = new ParameterEstimateTask { Estimator = Estimators.Kappa, ComputationMethod = ParameterEstimateTask.ComputationMethods.WaldZ };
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

        public enum Estimators
        {
            AbsoluteDifference,
            NonNormalLL,
            PositiveNegative,
            SensitivitySpecificity,
            PObserved,
            Kappa,
            KappaWeighted,
            /// <summary>
            /// WeightedKappa is another name for the same value, so the two compare equal.
            /// </summary>
            WeightedKappa = KappaWeighted,
        }

        /// <summary>
        /// The Z test of (weighted) kappa against HypothesizedValue (see KappaTest); its estimate
        /// is the parameter estimate's kappa (Cohen's when that task estimates Po).
        /// </summary>
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.TestIds>
        {
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue;

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set { SetOption(ref _hypothesizedValue, value); }
            }

            public override IList<Hypotheses> HypothesesList
            {
                // The hypotheses text uses the current HypothesizedValue, which defaults to 0.
                get { return Hypotheses.Directional("κ", HypothesizedValue.ToString()); }
            }

            public KappaTest Test
            {
                get
                {
                    return Cached(() =>
                    {
                        var task = (AgreementTask)Parent;
                        // A Po estimate is not a KappaEstimator, and a null estimate fails the
                        // cast too. In both cases unweighted kappa is computed at a 0.95 level
                        // with both bounds; the Linear weight function passed is then ignored,
                        // because Kappa uses power 0 for unweighted kappa.
                        var kappa = (task.ParameterEstimate != null ? task.ParameterEstimate.Estimate : null) as KappaEstimator
                                    ?? ParameterEstimateTask.Kappa(task, Estimators.Kappa, ParameterEstimateTask.WeightFns.Linear, 0.95, Bounds.Both);
                        // Without chosen hypotheses the test is two-tailed.
                        return new KappaTest(kappa, HypothesizedValue, Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction);
                    });
                }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators, IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask.ComputationMethods>
        {
            /// <summary>
            /// Quadratic weights are the default once weighted kappa is chosen.
            /// </summary>
            [PersistMember("WeightFn")]
            private WeightFns _weightFn = WeightFns.Quadratic;

            public WeightFns WeightFn
            {
                get { return _weightFn; }
                set { SetOption(ref _weightFn, value); }
            }

            /// <summary>
            /// Po with its Wilson score or Clopper-Pearson exact interval (PObserved), or Cohen's
            /// (weighted) kappa; the other estimators are not written (null).
            /// </summary>
            public Estimator Estimate
            {
                get
                {
                    return Cached(() =>
                    {
                        var task = (AgreementTask)Parent;
                        if (Estimator == Estimators.PObserved)
                        {
                            // Po is the table's diagonal total over N: with rows [5, 1] and [2,
                            // 7], agreed is 12 of N = 15, giving 0.8.
                            var counts = ((MethodComparisonAnalysisController.Analysis)Analysis).Controller.Counts;
                            double agreed = 0;
                            for (int i = 0; i < counts.Levels.Count; ++i)
                                agreed += counts.Counts[i, i];
                            // Only ExactBinomial gives the exact interval; WaldZ and WilsonScore
                            // both fall through to Wilson's.
                            return ComputationMethod == ComputationMethods.ExactBinomial
                                ? (Estimator)new ProportionEstimatorExact(agreed, counts.Table.N, ConfidenceLevel, ConfidenceBounds.Bounds)
                                : new ProportionEstimatorWilson(agreed, counts.Table.N, ConfidenceLevel, ConfidenceBounds.Bounds);
                        }
                        if (Estimator == Estimators.Kappa || Estimator == Estimators.KappaWeighted)
                            return Kappa(task, Estimator, WeightFn, ConfidenceLevel, ConfidenceBounds.Bounds);
                        return null;
                    });
                }
            }

            internal static KappaEstimator Kappa(AgreementTask task, Estimators estimator, WeightFns weightFn, ConfidenceLevel level, Bounds bounds)
            {
                var counts = ((MethodComparisonAnalysisController.Analysis)task.Analysis).Controller.Counts;
                int k = counts.Levels.Count;
                // The weight power is 0 for plain kappa whatever WeightFn is, 1 for linear
                // weighted kappa and 2 for quadratic weighted kappa; it goes with k, the number of
                // levels, to KappaEstimator.Weights.
                int power = estimator == Estimators.Kappa ? 0 : weightFn == WeightFns.Linear ? 1 : 2;
                return new KappaEstimator(counts.Counts, KappaEstimator.Weights(k, power), level, bounds);
            }

            public enum ComputationMethods
            {
                WaldZ,
                ExactBinomial,
                WilsonScore,
                /// <summary>
                /// BinomialExact is an alias with the same value as ExactBinomial.
                /// </summary>
                BinomialExact = ExactBinomial,
            }

            public enum WeightFns
            {
                Linear,
                Quadratic,
            }
        }

        public enum TestIds
        {
            Z,
        }
    }
}
