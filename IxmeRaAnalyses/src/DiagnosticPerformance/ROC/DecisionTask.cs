namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    public class DecisionTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DecisionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                SensitivitySpecificity,
                LikelihoodRatio,
                PredictiveValue,
                Cost,
            }
        }

        public class OptimalDecisionThresholdTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Criterias
            {
                Cost,
            }
        }

        public class PredictTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ComputationMethods
            {
                TPFAtFixedFPF,
                FPFAtFixedTPF,
                AtFixedThreshold,
            }
        }
    }
}
