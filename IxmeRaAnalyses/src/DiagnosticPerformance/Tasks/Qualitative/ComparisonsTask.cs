using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Diagnostic;
using IxmeRa.Statistics.RelatedSamples;
using IxmeRa.Stdlib.Persistence;
using ZTest = IxmeRa.Core.Statistics.Inference.ZTest;

namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative
{
    /// <summary>
    /// The comparison of two binary tests' sensitivities and specificities: their difference with
    /// an interval (ParameterEstimate) and a test (HypothesisTest). Paired (Y and Y2 on the same
    /// cases): the difference of paired proportions δ = (b - c)/n over the cases of one true state,
    /// b and c its discordant pairs, with Newcombe's or Tango's interval, tested by the
    /// McNemar-Mosteller exact test or the score Z test (McNemar's Z = (b - c)/√(b + c); for
    /// equivalence and noninferiority Tango's score statistic at ±ε). Independent (Y in two groups
    /// of X): the difference of the groups' proportions with Newcombe's or the Miettinen-Nurminen
    /// interval, tested by the score Z test.
    /// </summary>
    public class ComparisonsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            ProportionDifference,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds>
        {
            [PersistMember("EpsilonValueSensitivity")]
            private double _epsilonValueSensitivity = 0.05;

            [PersistMember("EpsilonValueSpecificity")]
            private double _epsilonValueSpecificity = 0.05;

            public double EpsilonValueSensitivity
            {
                get { return _epsilonValueSensitivity; }
                set { SetOption(ref _epsilonValueSensitivity, value); }
            }

            public double EpsilonValueSpecificity
            {
                get { return _epsilonValueSpecificity; }
                set { SetOption(ref _epsilonValueSpecificity, value); }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    return new[]
                    {
                        new Hypotheses(H1.TwoTailedNotEqual, "δ = 0", "δ ≠ 0"),
                        new Hypotheses(H1.TwoTailedNotEqual, "|δ| ≥ ε", "|δ| < ε"),
                        new Hypotheses(H1.OneTailedGreaterThan, "δ ≤ -ε", "δ > -ε"),
                    };
                }
            }

            public HypothesisTest SensitivityTest
            {
                get { return Cached(() => Test(((ComparisonsTask)Parent).Pairs(true), EpsilonValueSensitivity)); }
            }

            public HypothesisTest SpecificityTest
            {
                get { return Cached(() => Test(((ComparisonsTask)Parent).Pairs(false), EpsilonValueSpecificity)); }
            }

            HypothesisTest Test(double[] t, double epsilon)
            {
                if (t == null)
                    return null;
                if (((ComparisonsTask)Parent).Independent)
                {
                    // [x1, n1, x2, n2]: the score (Pearson) Z; for equivalence and noninferiority the
                    // Miettinen-Nurminen statistic at ±ε; Fisher's exact test (IndependentSamples') of equality.
                    var table = new[,] { { t[0], t[1] - t[0] }, { t[2], t[3] - t[2] } };
                    if (TestId == TestIds.FisherExact && HypothesesIndex == 0)
                        return new IxmeRa.Statistics.IndependentSamples.FisherTest(table, Hypotheses.H1Direction);
                    if (TestId != TestIds.Score)
                        return null;
                    if (HypothesesIndex == 0)
                        return new IxmeRa.Statistics.IndependentSamples.PearsonCochranZTest(table, Hypotheses.H1Direction);
                    var low = new ZTest(IndependentProportionDifferenceEstimator.Z(t[0], t[1], t[2], t[3], -epsilon), H1.OneTailedGreaterThan);
                    return HypothesesIndex == 2 ? low : (HypothesisTest)new TOSTest<ZTest>(low, new ZTest(IndependentProportionDifferenceEstimator.Z(t[0], t[1], t[2], t[3], epsilon), H1.OneTailedLessThan));
                }
                double b = t[1], c = t[2], n = t.Sum();
                if (TestId == TestIds.McNemarMostellerExact)
                    return HypothesesIndex == 0 ? new MostellerExactTest(b, c, Hypotheses.H1Direction) : null;
                if (TestId != TestIds.Score)
                    return null;
                if (HypothesesIndex == 0)
                    return new ZTest((b - c) / Math.Sqrt(b + c), Hypotheses.H1Direction);
                var lower = new ZTest(Tango(b, c, n, -epsilon), H1.OneTailedGreaterThan);
                return HypothesesIndex == 2 ? lower : (HypothesisTest)new TOSTest<ZTest>(lower, new ZTest(Tango(b, c, n, epsilon), H1.OneTailedLessThan));
            }

            /// <summary>
            /// Tango's (1998) score statistic for H0 δ = δ0: (b - c - n δ0) / √(n (2 q̃ + δ0 (1 - δ0))),
            /// q̃ = (√(B² - 4AC) - B) / 2A, A = 2n, B = -b - c + (2n - b + c) δ0, C = -c δ0 (1 - δ0).
            /// </summary>
            static double Tango(double b, double c, double n, double delta)
            {
                double qa = 2 * n, qb = -b - c + (2 * n - b + c) * delta, qc = -c * delta * (1 - delta);
                double q = (Math.Sqrt(Math.Max(0, qb * qb - 4 * qa * qc)) - qb) / (2 * qa);
                return (b - c - n * delta) / Math.Sqrt(n * (2 * q + delta * (1 - delta)));
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.Estimators, IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                MiettinenNurminenScore,
                NewcombeScore,
                TangoScore,
            }

            public ParameterEstimateTask()
            {
                ComputationMethod = ComputationMethods.NewcombeScore;
            }

            /// <summary>
            /// δ = π(X0) - π(X1), the order of the tests.
            /// </summary>
            public TestOrder Comparison
            {
                get { return ComparisonList[_reversed ? 1 : 0]; }
                set { SetOption(ref _reversed, value != null && value.Reversed); }
            }

            [PersistMember("Reversed")]
            private bool _reversed;

            public IList<TestOrder> ComparisonList
            {
                get
                {
                    var tests = ((ComparisonsTask)Parent)?.Qualitative?.Tests;
                    string x = tests == null || tests.Count < 1 ? "Y" : tests[0].Name, y = tests == null || tests.Count < 2 ? "Y2" : tests[1].Name;
                    return new[] { new TestOrder(x, y, false), new TestOrder(y, x, true) };
                }
            }

            public Estimator SensitivityEstimate
            {
                get { return Cached(() => Estimate(((ComparisonsTask)Parent).Pairs(true))); }
            }

            public Estimator SpecificityEstimate
            {
                get { return Cached(() => Estimate(((ComparisonsTask)Parent).Pairs(false))); }
            }

            Estimator Estimate(double[] t)
            {
                if (t == null)
                    return null;
                if (((ComparisonsTask)Parent).Independent)
                {
                    // [x1, n1, x2, n2]
                    if (ComputationMethod == ComputationMethods.TangoScore)
                        return null;
                    var method = ComputationMethod == ComputationMethods.NewcombeScore ? IndependentProportionDifferenceEstimator.Methods.Newcombe : IndependentProportionDifferenceEstimator.Methods.MiettinenNurminen;
                    return new IndependentProportionDifferenceEstimator(t[0], t[1], t[2], t[3], ConfidenceLevel, ConfidenceBounds.Bounds, method);
                }
                double a = t[0], b = t[1], c = t[2], d = t[3];
                var bounds = ConfidenceBounds.Bounds;
                if (ComputationMethod == ComputationMethods.TangoScore)
                    return new ProportionDifferenceEstimatorTango(a, b, c, d, ConfidenceLevel, bounds);
                return ComputationMethod == ComputationMethods.NewcombeScore ? new ProportionDifferenceEstimatorNewcombe(a, b, c, d, ConfidenceLevel, bounds) : null;
            }
        }

        public class TestOrder
        {
            internal TestOrder(string x0, string x1, bool reversed)
            {
                X0 = x0;
                X1 = x1;
                Reversed = reversed;
            }

            public string X0 { get; private set; }
            public string X1 { get; private set; }
            internal bool Reversed { get; private set; }

            /// <summary>
            /// The test compared against, as the pane's Standard dropdown names the order.
            /// </summary>
            public string X1Label { get { return X1; } }

            public override string ToString()
            {
                return X0 + " - " + X1;
            }

            public override bool Equals(object obj)
            {
                return obj is TestOrder && ((TestOrder)obj).Reversed == Reversed;
            }

            public override int GetHashCode()
            {
                return Reversed.GetHashCode();
            }
        }

        internal QualitativeAnalysis Qualitative
        {
            get { return Owner as QualitativeAnalysis; }
        }

        internal bool Independent
        {
            get { return ((DiagnosticPerformanceAnalysisController.Analysis)Analysis).Controller.ModelType == DiagnosticPerformanceAnalysisController.ModelTypes.IndependentYs; }
        }

        /// <summary>
        /// Paired: the paired table of X0 and X1 (Y and Y2, or reversed) over the positive
        /// (sensitivity) or the negative (specificity) cases: [both correct, only X0 correct, only
        /// X1 correct, neither], weighted. Independent: [correct, cases] of X0's group then X1's.
        /// Null without two tests.
        /// </summary>
        internal double[] Pairs(bool positives)
        {
            var tests = Qualitative.Tests;
            if (tests.Count < 2)
                return null;
            // In the order of the comparison (δ = π(X0) - π(X1)).
            bool reversed = ParameterEstimate != null && ParameterEstimate.Comparison.Reversed;
            if (Independent)
                return (reversed ? tests.Reverse() : tests).SelectMany(b => positives ? new[] { b.TP, b.TP + b.FN } : new[] { b.TN, b.TN + b.FP }).ToArray();
            var second = tests[1].Cases.ToDictionary(x => x.Item1, x => x.Item2);
            var t = new double[4];
            foreach (var x in tests[0].Cases.Where(x => x.Item3 == positives && second.ContainsKey(x.Item1)))
            {
                bool first = x.Item2 == positives, other = second[x.Item1] == positives;
                t[first ? (other ? 0 : 1) : (other ? 2 : 3)] += x.Item4;
            }
            return reversed ? new[] { t[0], t[2], t[1], t[3] } : t;
        }

        public enum TestIds
        {
            FisherExact,
            Score,
            McNemarMostellerExact,
            ScoreZ = Score,
        }

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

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
    }
}
