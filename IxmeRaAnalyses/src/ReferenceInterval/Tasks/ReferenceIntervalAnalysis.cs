namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    public class ReferenceIntervalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
