namespace IxmeRa.Analyses.Pareto.Tasks
{
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
