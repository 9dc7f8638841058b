namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DescriptivesTask>
        {
        }
    }
}
