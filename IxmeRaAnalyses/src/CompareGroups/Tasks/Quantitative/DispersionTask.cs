/*
 * Tests and estimates whether the groups' variances differ. HypothesisTestTask picks Fisher's F,
 * which needs exactly two groups, or a k-group test; ParameterEstimateTask estimates the ratio of
 * two groups' variances with an interval. Both sub-tasks reach the groups through Parent. The F
 * test takes its group order from this task's Comparison, which follows the estimate's Reversed
 * flag when an estimate exists. Validate runs the test's checks before the estimate's, and each
 * throws a PropertyException at the first rule broken.
 */
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// The homogeneity of the groups' variances: the ratio of two groups' variances with its F
    /// interval, and a test (Fisher's F for two groups; Levene, Brown-Forsythe, Bartlett for any).
    /// </summary>
    public class DispersionTask : QuantitativeTask
    {
        public enum Estimators
        {
            Parametric,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds>
        {
            /// <summary>
            /// Defaults to 1, the ratio of two equal variances.
            /// </summary>
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue = 1;

            /// <summary>
            /// The hypothesized variance ratio of Fisher's F test.
            /// </summary>
            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set { SetOption(ref _hypothesizedValue, value); }
            }

            DispersionTask Dispersion
            {
                get { return (DispersionTask)Parent; }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    if (TestId == TestIds.FisherF)
                    {
                        var c = Dispersion.Comparison;
                        // Fisher's F gets directional hypotheses on the named ratio, such as σ²A /
                        // σ²B, against the hypothesized value. Without a comparison the symbol
                        // falls back to σ₀²/σ₁².
                        return Hypotheses.Directional(c == null ? "σ₀²/σ₁²" : "σ²" + c.X0 + " / σ²" + c.X1, HypothesizedValue.ToString());
                    }
                    // Every other test has a single two-tailed hypothesis that all k variances are
                    // equal.
                    return new[] { new Hypotheses(H1.TwoTailedNotEqual, "σ₁² = σ₂² = … = σₖ²", "σᵢ² ≠ σⱼ² for some i, j", "The variances are equal", "Some variances differ") };
                }
            }

            public HypothesisTest Test
            {
                get
                {
                    return Cached<HypothesisTest>(() =>
                    {
                        var groups = Dispersion.Groups;
                        // Fewer than two groups gives no test, and the F test additionally needs
                        // exactly two.
                        if (groups.Length < 2)
                            return null;
                        switch (TestId)
                        {
                            case TestIds.FisherF:
                                if (groups.Length != 2)
                                    return null;
                                // The pair is ordered by the parent's Comparison, so the statistic
                                // is the first group's variance over the second's unless that
                                // comparison is reversed. The H1 direction is two-tailed until
                                // hypotheses are chosen.
                                var pair = Dispersion.Pair(Dispersion.Comparison != null && Dispersion.Comparison.Reversed);
                                return new IxmeRa.Statistics.IndependentSamples.FTest(pair[0], pair[1], Hypotheses == null ? H1.TwoTailedNotEqual : Hypotheses.H1Direction, HypothesizedValue);
                            case TestIds.Bartlett:
                                return new BartlettTest(groups);
                            case TestIds.BrownForsythe:
                                return new BrownForsytheTest(groups);
                            // Levene's test is the default branch, taken for any id not named
                            // above.
                            default:
                                return new LeveneTest(groups);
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
                if (TestId == TestIds.FisherF)
                {
                    Dispersion.CheckTwoGroups("F test");
                    // Written as !(x > 0) so that a NaN ratio is rejected as well.
                    if (!(HypothesizedValue > 0))
                        throw new IxmeRa.Stdlib.PropertyException(this, "HypothesizedValue", new System.Exception("The hypothesized variance ratio must be positive."));
                }
                // Every test requires at least two cases per group; the ternary only picks the
                // name used in the message.
                Dispersion.CheckGroupSize(2, TestId == TestIds.BrownForsythe ? "Brown-Forsythe test" : TestId == TestIds.FisherF ? "F test" : TestId + " test");
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.Estimators>
        {
            [PersistMember("Reversed")]
            private bool _reversed;

            DispersionTask Dispersion
            {
                get { return (DispersionTask)Parent; }
            }

            /// <summary>
            /// The ratio estimated: the first group's variance over the second's, or reversed.
            /// </summary>
            public GroupComparison Comparison
            {
                get
                {
                    var list = ComparisonList;
                    // Index 0 is the forward comparison and index 1 the reversed one, so only the
                    // Reversed flag is persisted. Setting null stores false.
                    return list.Count == 0 ? null : list[_reversed ? 1 : 0];
                }
                set { SetOption(ref _reversed, value != null && value.Reversed); }
            }

            public IList<GroupComparison> ComparisonList
            {
                get { return GroupComparison.Of(Dispersion.Model); }
            }

            public Estimator Estimate
            {
                get
                {
                    return Cached<Estimator>(() =>
                    {
                        // The ratio exists only for exactly two groups; otherwise the estimate is
                        // null.
                        if (Dispersion.Groups.Length != 2)
                            return null;
                        var pair = Dispersion.Pair(_reversed);
                        return new VarianceRatioEstimator(pair[0], pair[1], ConfidenceLevel, ConfidenceBounds.Bounds);
                    });
                }
            }

            internal void Validate()
            {
                Dispersion.CheckTwoGroups("variance ratio");
                Dispersion.CheckGroupSize(2, "variance ratio");
            }
        }

        public enum TestIds
        {
            FisherF,
            Levene,
            BrownForsythe,
            Bartlett,
            bonferroni,
            Welch1Factor,
            Anova1Factor,
            KruskalWallis,
            FTest = FisherF,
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

        internal GroupComparison Comparison
        {
            // Prefers the estimate's comparison, so the test and the estimate share one group
            // order. Without an estimate it takes the Model's first comparison, or null if there
            // is none.
            get { return ParameterEstimate != null ? ParameterEstimate.Comparison : GroupComparison.Of(Model).Count > 0 ? GroupComparison.Of(Model)[0] : null; }
        }

        internal void Validate()
        {
            if (HypothesisTest != null)
                HypothesisTest.Validate();
            if (ParameterEstimate != null)
                ParameterEstimate.Validate();
        }
    }
}
