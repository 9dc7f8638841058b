using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    /// <summary>
    /// Each term's test of its parameters = 0: the likelihood ratio X² = 2(logL - logL without the
    /// term) (the fit without the term's columns), or Wald's X² of its parameters.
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

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.TestIds>
        {
            public override IList<Hypotheses> HypothesesList
            {
                get { return new[] { new Hypotheses(H1.TwoTailedNotEqual, "β(term) = 0", "β(term) ≠ 0", "the term does not predict Y", "the term predicts Y") }; }
            }

            public List<TermTest> Terms
            {
                get
                {
                    var logistic = LogisticAnalysis.Of(this);
                    var fit = logistic?.LogisticFit;
                    if (fit == null)
                        return null;
                    return logistic.Data.Terms.Select(t =>
                    {
                        var reduced = fit.Without(t.Columns);
                        double reducedLL = reduced == null ? fit.NullLogLikelihood : reduced.LogLikelihood;
                        X2Test test = TestId == TestIds.WaldChi2 ? fit.WaldTest(t.Columns) : new X2Test(System.Math.Max(0, 2 * (fit.LogLikelihood - reducedLL)), t.Columns.Length, H1.OneTailedGreaterThan);
                        return new TermTest(SignificanceLevel, t.Variable ?? (object)t.Name, -reducedLL, test);
                    }).ToList();
                }
            }
        }

        /// <summary>
        /// A term's row: the term (a variable, or the crossed term's name), -logL of the fit without
        /// it, and its test.
        /// </summary>
        public class TermTest
        {
            private readonly Probability _significanceLevel;

            internal TermTest(Probability significanceLevel, object term, double logLikelihood, X2Test test)
            {
                _significanceLevel = significanceLevel;
                Term = term;
                Effect = new TermEffect { LogLikelihood = logLikelihood };
                Test = test;
            }

            public object Term { get; private set; }
            public TermEffect Effect { get; private set; }
            public X2Test Test { get; private set; }
            public bool IsSignificant { get { return Test.p.IsSignificant(_significanceLevel); } }
        }

        public class TermEffect
        {
            public double LogLikelihood { get; internal set; }
        }

        public enum TestIds
        {
            LikelihoodRatioChi2,
            WaldChi2,
            LikelihoodRatioX2 = LikelihoodRatioChi2,
            WaldX2 = WaldChi2,
        }
    }
}
