namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class CorrelationTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            R,
            Rs,
            Tau,
            Pearsons = R,
            Spearmans = Rs,
            Kendalls = Tau,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators>
        {
        }

        public enum TestIds
        {
        }
    }
}
