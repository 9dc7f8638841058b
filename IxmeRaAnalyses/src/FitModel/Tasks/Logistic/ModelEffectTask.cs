using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// The whole model's test against the model with the constant term alone: the likelihood-ratio
    /// X² = 2(logL - logL0) or Wald's X² of all the non-constant parameters.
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

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.TestIds>
        {
            public override IList<Hypotheses> HypothesesList
            {
                get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "all β = 0", "some β ≠ 0", "the model does not predict Y", "the model predicts Y") }; }
            }

            /// <summary>
            /// The rows Difference (the test), Full and Reduced (each -logL and its parameters).
            /// </summary>
            public Effect EffectOfModel
            {
                get
                {
                    var fit = LogisticAnalysis.Of(this)?.LogisticFit;
                    if (fit == null)
                        return null;
                    X2Test test = TestId == TestIds.WaldX2 ? fit.WaldTest(fit.NonConstantColumns) : fit.LikelihoodRatioTest;
                    return new Effect
                    {
                        Difference = new Source("Difference", fit.LogLikelihood - fit.NullLogLikelihood, fit.P - fit.NullDF, test),
                        FullModel = new Source("Full", -fit.LogLikelihood, fit.P, null),
                        ReducedModel = new Source("Reduced", -fit.NullLogLikelihood, fit.NullDF, null)
                    };
                }
            }

            public bool IsSignificant
            {
                get { var e = EffectOfModel; return e != null && e.Difference.Test.p.IsSignificant(SignificanceLevel); }
            }
        }

        public class Effect
        {
            public Source Difference { get; internal set; }
            public Source FullModel { get; internal set; }
            public Source ReducedModel { get; internal set; }
        }

        /// <summary>
        /// A row of the model's test: -log likelihood, its DF (the number of parameters; their
        /// difference on the Difference row) and the test on the Difference row.
        /// </summary>
        public class Source
        {
            internal Source(string name, double logLikelihood, int df, X2Test test)
            {
                Name = name;
                LogLikelihood = logLikelihood;
                DF = df;
                Test = test;
            }

            public string Name { get; private set; }
            public double LogLikelihood { get; private set; }
            public int DF { get; private set; }
            public X2Test Test { get; private set; }
            public X2Test ModelTest { get { return Test; } }
        }

        public enum TestIds
        {
            LikelihoodRatioX2,
            WaldX2,
        }
    }
}
