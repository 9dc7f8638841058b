namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyDistributionSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Common.HistogramPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.FrequencyDistributionTask>
        {
        }
    }
}
