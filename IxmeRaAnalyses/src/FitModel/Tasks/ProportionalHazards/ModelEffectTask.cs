/*
 * Computes the whole-model chi-square test of a Cox fit, using either the likelihood ratio or
 * Wald's test as the test id selects, and reports whether it is significant at the task's level.
 * Results are recomputed from the owning analysis's cached fit on each read and are null when
 * there is no fit.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    /// <summary>
    /// The whole model's test of β = 0: the likelihood ratio X² = 2(logL - logL(0)) of the partial
    /// likelihoods, or Wald's X² = b'Cov(b)⁻¹b.
    /// </summary>
    public class ModelEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest = new HypothesisTestTask();

        public ModelEffectTask()
        {
            // A task made here is attached to this one, as SetOption would attach it.
            Adopt(_hypothesisTest);
        }

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.TestIds>
        {
            public override IList<Hypotheses> HypothesesList
            {
                get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "all β = 0", "some β ≠ 0", "the model does not predict the hazard", "the model predicts the hazard") }; }
            }

            public Logistic.ModelEffectTask.Effect EffectOfModel
            {
                get
                {
                    var fit = ProportionalHazardsAnalysis.Of(this)?.ProportionalHazardFit;
                    if (fit == null)
                        return null;
                    // The Wald test covers all P columns at once; every other id takes the fit's
                    // own likelihood ratio test.
                    X2Test test = TestId == TestIds.Wald ? fit.WaldTest(Enumerable.Range(0, fit.P).ToArray()) : fit.LikelihoodRatioTest;
                    // The Difference row holds logL - logL(0), half the likelihood ratio X²; for
                    // example, logL = -100 and logL(0) = -106 give 6 and X² = 12 on P df. The full
                    // and null rows hold negative log-likelihoods, with P and 0 parameters.
                    return new Logistic.ModelEffectTask.Effect
                    {
                        Difference = new Logistic.ModelEffectTask.Source("Difference", fit.LogLikelihood - fit.NullLogLikelihood, fit.P, test),
                        FullModel = new Logistic.ModelEffectTask.Source("Full model", -fit.LogLikelihood, fit.P, null),
                        ReducedModel = new Logistic.ModelEffectTask.Source("Null model", -fit.NullLogLikelihood, 0, null)
                    };
                }
            }

            public bool IsSignificant
            {
                // False when there is no fit, so a missing fit never reads as significant.
                get { var e = EffectOfModel; return e != null && e.Difference.Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public enum TestIds
        {
            /// <summary>
            /// First member, value 0, so it is the enum's default; the X2 names below are aliases
            /// with the same values.
            /// </summary>
            LikelihoodRatio,
            Wald,
            LikelihoodRatioX2 = LikelihoodRatio,
            WaldX2 = Wald,
        }
    }
}
