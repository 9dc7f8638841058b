/*
 * Tests each model term's parameters against zero in a Cox fit, using either a likelihood ratio
 * from refitting without the term's columns or Wald's test on those columns. Each read recomputes
 * one row per term of the analysis's Data and returns null when there is no fit.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    /// <summary>
    /// Each term's test of its parameters = 0: the likelihood ratio X² = 2(logL - logL without the
    /// term) of the partial likelihoods, or Wald's X² of its parameters.
    /// </summary>
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest = new HypothesisTestTask();

        public TermEffectTask()
        {
            // A task made here is attached to this one, as SetOption would attach it.
            Adopt(_hypothesisTest);
        }

        public HypothesisTestTask HypothesisTest { get { return _hypothesisTest; } set { SetOption(ref _hypothesisTest, value); } }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.TestIds>
        {
            public override IList<Hypotheses> HypothesesList
            {
                get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "β(term) = 0", "β(term) ≠ 0", "the term does not predict the hazard", "the term predicts the hazard") }; }
            }

            public List<Logistic.TermEffectTask.TermTest> Terms
            {
                get
                {
                    var hazards = ProportionalHazardsAnalysis.Of(this);
                    var fit = hazards?.ProportionalHazardFit;
                    if (fit == null)
                        return null;
                    // One test per term, in the order of Data's terms.
                    return hazards.Data.Terms.Select(t =>
                    {
                        // Refits without the term's columns; the reduced log-likelihood is needed
                        // for the row even when the Wald test is chosen.
                        double reducedLL = fit.LogLikelihoodWithout(t.Columns);
                        // Max clamps a reduced fit that scores higher to X² = 0 rather than a
                        // negative value; for example, logL = -50 and reduced -53 give X² = 6,
                        // with df equal to the term's column count.
                        X2Test test = TestId == TestIds.Wald ? fit.WaldTest(t.Columns) : new X2Test(System.Math.Max(0, 2 * (fit.LogLikelihood - reducedLL)), t.Columns.Length, H1.OneTailedGreaterThan);
                        // A term is labelled by its variable, or by its name when it has no single
                        // variable, and the row shows the reduced model's negative log-likelihood.
                        return new Logistic.TermEffectTask.TermTest(SignificanceLevel, t.Variable ?? (object)t.Name, -reducedLL, test);
                    }).ToList();
                }
            }
        }

        public enum TestIds
        {
            /// <summary>
            /// First member, value 0, so it is the default test; the X2 names below are aliases.
            /// </summary>
            LikelihoodRatio,
            Wald,
            LikelihoodRatioX2 = LikelihoodRatio,
            WaldX2 = Wald,
        }
    }
}
