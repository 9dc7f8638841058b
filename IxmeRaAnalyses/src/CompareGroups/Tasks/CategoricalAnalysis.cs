namespace IxmeRa.Analyses.CompareGroups.Tasks
{
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
