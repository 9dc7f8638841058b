namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum SEBasedOns
        {
            Pooled,
            Individual,
            PooledSD = Pooled,
            IndividualSD = Individual,
        }

        public class UnivariatePlotTask : IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DescriptivesTask>
        {
        }
    }
}
