namespace IxmeRa.Analyses.CompareGroups.Tasks
{
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
