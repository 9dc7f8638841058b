namespace IxmeRa.Analyses.ProcessControl.Tasks
{
    public class ProcessAttributeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
