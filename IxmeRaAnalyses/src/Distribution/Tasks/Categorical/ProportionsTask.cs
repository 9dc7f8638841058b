namespace IxmeRa.Analyses.Distribution.Tasks.Categorical
{
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Proportion,
            Odds,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.TestIds>
        {
            public enum Conditions
            {
                Equality,
                Equivalence,
            }

            public class HypothesizedValuesList
            {
            }

            public class _HypothesizedValue
            {
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.Distribution.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Score,
                Exact,
                WilsonScore = Score,
                BinomialExact = Exact,
            }
        }

        public enum TestIds
        {
            ChiSquare,
            FishersExact,
            McNemar,
            McNemarExact,
            Exact,
            Score,
            Pearson,
            LikelihoodRatio,
        }
    }
}
