namespace IxmeRa.Analyses.DiagnosticPerformance.Tasks
{
    public class RocAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
