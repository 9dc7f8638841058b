namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    public class NormalityTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Common.NormalProbabilityPlotTask<IxmeRa.Analyses.ReferenceInterval.Tasks.NormalityTask>
        {
        }
    }
}
