namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>
        {
        }
    }
}
