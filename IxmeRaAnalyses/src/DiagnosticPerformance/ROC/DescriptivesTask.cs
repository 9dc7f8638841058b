namespace IxmeRa.Analyses.DiagnosticPerformance.ROC
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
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
