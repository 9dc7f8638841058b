namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class TruenessTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }
    }
}
