namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    public class AUCTask : IxmeRa.Analyses.Analysis.Task
    {
        public class ComparisonTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ComparisonEstimators
            {
                DeLong,
            }

            public enum Contrasts
            {
                AllPairs,
                AgainstStandard,
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ComparisonTask.TestIds>
            {
            }

            public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.Estimators>
            {
            }

            public enum TestIds
            {
                TestZ,
            }
        }

        public enum Estimators
        {
            WilcoxonMannWhitney,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.Estimators, IxmeRa.Analyses.DiagnosticPerformance.ROC.AUCTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Symbolic,
            }
        }

        public class ROCPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum AxesTypes
            {
                TPF_vs_FPF,
                TPF_vs_FPF_and_FNF_vs_TNF,
            }

            public enum Types
            {
                TPF_vs_FPF,
            }
        }

        public enum TestIds
        {
            Z,
        }
    }
}
