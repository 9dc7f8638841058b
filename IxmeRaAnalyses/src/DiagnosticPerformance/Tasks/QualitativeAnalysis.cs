namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks
{
    public class QualitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        public class CutOffCriteria
        {
            public enum Operators
            {
                GreaterThan,
                GreaterThanOrEqual,
                LessThan,
                LessThanOrEqual,
            }
        }

        public class PriorProbabilityLevel
        {
        }

        public class PriorProbabilityLevelList
        {
        }
    }
}
