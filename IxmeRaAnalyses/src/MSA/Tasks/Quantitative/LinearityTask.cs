namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class LinearityTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }
    }
}
