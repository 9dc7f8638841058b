namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class NormalityTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.NormalityTask>
        {
        }
    }
}
