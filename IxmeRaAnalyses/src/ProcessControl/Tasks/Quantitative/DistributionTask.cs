namespace IxmeRa.Analyses.ProcessControl.Tasks.Quantitative
{
    public class DistributionTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FrequencyDistributionTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }
        }

        public class UnivariatePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
