namespace IxmeRa.Analyses.MethodComparison.Tasks
{
    public class QualitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
