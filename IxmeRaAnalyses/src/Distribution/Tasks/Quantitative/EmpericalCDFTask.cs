namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class EmpericalCDFTask : IxmeRa.Analyses.Analysis.Task
    {
        public class CDFPlotTask : IxmeRa.Analyses.Common.EmpericalCDFPlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.EmpericalCDFTask>
        {
        }
    }
}
