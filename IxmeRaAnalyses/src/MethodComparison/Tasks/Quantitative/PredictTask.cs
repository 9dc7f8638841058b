namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    public class PredictTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.PredictTask.TestIds>
        {
        }

        public enum TestIds
        {
            StudentsT,
        }
    }
}
