namespace IxmeRa.Analyses.ComparePairs.Tasks
{
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
