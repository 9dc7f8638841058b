/*
 * Computes, for each pair of the owner's CorrelationModel, the estimate and the test of the
 * correlation that the ParameterEstimate subtask names: Pearson, Spearman or Kendall. ByPair
 * builds one PairCorrelation per pair through Cached. Each PairCorrelation reads the confidence
 * level, bounds, test direction and hypothesized value from the two subtasks while it is being
 * built. HypothesisTestTask keeps the hypothesized value strictly between -1 and 1, and its
 * hypotheses name the parameter by estimator.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Multivariate.Correlation;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    /// <summary>
    /// The correlation of each pair (the single X-Y pair, or every pair of the Ys): the estimate
    /// the ParameterEstimate task chooses (Pearson's r or Spearman's rs with the Fisher z
    /// interval, Kendall's tau-b with the Samara-Randles interval) and its test of H0: ρ = ρ0.
    /// </summary>
    public class CorrelationTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// Pearsons, Spearmans and Kendalls are aliases with the same values as R, Rs and Tau, so
        /// either name selects the same case in the switches below.
        /// </summary>
        public enum Estimators
        {
            R,
            Rs,
            Tau,
            Pearsons = R,
            Spearmans = Rs,
            Kendalls = Tau,
        }

        public enum TestIds
        {
            Correlation,
        }

        [PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        [PersistMember("HypothesisTest")]
        private HypothesisTestTask _hypothesisTest;

        public CorrelationTask()
        {
            // Both subtasks start present. The code below still handles either one being null.
            ParameterEstimate = new ParameterEstimateTask();
            HypothesisTest = new HypothesisTestTask();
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

        internal Estimators Estimator
        {
            // Falls back to Pearson's R when there is no estimate subtask.
            get { return ParameterEstimate == null ? Estimators.R : ParameterEstimate.Estimator; }
        }

        public List<PairCorrelation> ByPair
        {
            get
            {
                // One PairCorrelation per model pair, in Pairs order. Model is read without a null
                // check, so this needs two or more variables, which Validate ensures.
                return Cached(() => ((QuantitativeAnalysis)Owner).Model.Pairs.Select(p => new PairCorrelation(p, this)).ToList());
            }
        }

        /// <summary>
        /// A pair's estimate (Estimate, with its CI) and test (Test, its p).
        /// </summary>
        public class PairCorrelation
        {
            private readonly CorrelationTask _task;

            internal PairCorrelation(CorrelationModel.Pair pair, CorrelationTask task)
            {
                // Kept so that IsSignificant can read the significance level current at the time
                // of the call.
                _task = task;
                Name = pair.Name;
                N = pair.X.Length;
                ParameterEstimateTask pe = task.ParameterEstimate;
                // Without an estimate subtask the interval is 95% with both bounds.
                ConfidenceLevel level = pe == null ? (ConfidenceLevel)0.95 : pe.ConfidenceLevel;
                Bounds bounds = pe == null ? Bounds.Both : pe.ConfidenceBounds.Bounds;
                // The default branch covers R.
                switch (task.Estimator)
                {
                    case Estimators.Rs:
                        Estimate = new SpearmanCorrelationCoefficient(pair.X, pair.Y, level, bounds);
                        break;
                    case Estimators.Tau:
                        Estimate = new KendallCorrelationCoefficient(pair.X, pair.Y, level, bounds);
                        break;
                    default:
                        Estimate = new PearsonCorrelationCoefficient(pair.X, pair.Y, level, bounds);
                        break;
                }
                HypothesisTestTask ht = task.HypothesisTest;
                // Without a test subtask, Test stays null and IsSignificant is false.
                if (ht != null)
                {
                    H1 h1 = ht.Hypotheses.H1Direction;
                    switch (task.Estimator)
                    {
                        case Estimators.Rs:
                            Test = new SpearmanTest(pair.X, pair.Y, h1, ht.HypothesizedValue);
                            break;
                        case Estimators.Tau:
                            Test = new KendallTest(pair.X, pair.Y, h1, ht.HypothesizedValue);
                            break;
                        default:
                            Test = new PearsonTest(pair.X, pair.Y, h1, ht.HypothesizedValue);
                            break;
                    }
                }
            }

            public string Name { get; private set; }

            public int N { get; private set; }

            public CorrelationCoefficient Estimate { get; private set; }

            public HypothesisTest Test { get; private set; }

            public bool IsSignificant
            {
                // Needs both a computed test and a test subtask; the level is read when the
                // property is read.
                get { return Test != null && _task.HypothesisTest != null && Test.p.IsSignificant(_task.HypothesisTest.SignificanceLevel); }
            }
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.TestIds>
        {
            [PersistMember("HypothesizedValue")]
            private double _hypothesizedValue;

            public double HypothesizedValue
            {
                get { return _hypothesizedValue; }
                set
                {
                    // Written as a negated range so that NaN is rejected too. The values -1 and 1
                    // themselves also throw.
                    if (!(value > -1 && value < 1))
                        throw new System.ArgumentException("The hypothesized correlation must lie between -1 and 1.");
                    // HypothesesList shows the value, so it is raised only when the value actually
                    // changes.
                    if (SetOption(ref _hypothesizedValue, value))
                        OnPropertyChanged("HypothesesList");
                }
            }

            public override IList<Hypotheses> HypothesesList
            {
                get
                {
                    var task = Parent as CorrelationTask;
                    // ρ for R or when there is no parent task, ρs for Rs, and τ for Tau.
                    string symbol = task == null || task.Estimator == Estimators.R ? "ρ" : task.Estimator == Estimators.Rs ? "ρs" : "τ";
                    return Hypotheses.Directional(symbol, HypothesizedValue.ToString());
                }
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators>
        {
        }
    }
}
