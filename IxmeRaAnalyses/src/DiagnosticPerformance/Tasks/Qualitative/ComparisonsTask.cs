namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative
{
    public class ComparisonsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            ProportionDifference,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.Estimators, IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                MiettinenNurminenScore,
                NewcombeScore,
                TangoScore,
            }
        }

        public enum TestIds
        {
            FisherExact,
            Score,
            McNemarMostellerExact,
            ScoreZ = Score,
        }
    }
}
