namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class PrecisionTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Variance,
            StandardDeviation,
            CoefficientOfVariation,
            SD = StandardDeviation,
            CV = CoefficientOfVariation,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.Estimators, IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Default,
                Jp,
            }

            public enum ComputationMethodsE
            {
                Exact,
            }
        }

        public enum Terminologies
        {
            Variance,
            Standard,
            Withinlaboratory,
            IterationStudy,
            X,
            R,
        }

        public enum TestIds
        {
            ChiSquare,
            F,
            X2 = ChiSquare,
        }
    }
}
