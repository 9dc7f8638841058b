namespace IxmeRa.Analyses.Distribution.Tasks
{
    public class CategoricalAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
