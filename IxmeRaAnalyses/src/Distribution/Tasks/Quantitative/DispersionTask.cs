namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class DispersionTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Variance,
            SD,
            StandardDeviation = SD,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DispersionTask.Estimators>
        {
        }

        public enum TestIds
        {
            X2,
            ChiSquareTest = X2,
        }
    }
}
