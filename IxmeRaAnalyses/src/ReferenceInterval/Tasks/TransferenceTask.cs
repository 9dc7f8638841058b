namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    public class TransferenceTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ReferenceInterval.Tasks.TransferenceTask.TestIds>
        {
        }

        public enum TestIds
        {
        }
    }
}
