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
            [IxmeRa.Stdlib.Persistence.PersistMember("BonferroniCorrection")]
            private bool _bonferroniCorrection;
            public bool BonferroniCorrection { get { return _bonferroniCorrection; } set { SetOption(ref _bonferroniCorrection, value); } }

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
