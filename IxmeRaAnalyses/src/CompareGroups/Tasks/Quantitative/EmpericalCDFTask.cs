namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    public class EmpericalCDFTask : IxmeRa.Analyses.Analysis.Task
    {
        public class CDFPlotTask : IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.EmpericalCDFTask>
        {
        }
    }
}
