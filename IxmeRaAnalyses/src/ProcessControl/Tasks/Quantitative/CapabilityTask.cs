namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    public class CapabilityTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum SigmaEstimators
        {
            Estimator1,
            Estimator2,
            ShortTerm = Estimator1,
            LongTerm = Estimator2,
        }
    }
}
