namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class BiasTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum Estimators
        {
            Bias,
            LinearDifference,
            FitDifference,
        }

        public class HypothesisTestBaseTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.Estimators, IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                TBased,
                HsiehLiu,
            }
        }

        public enum TestIds
        {
            TTest,
            StudentT,
        }
    }
}
