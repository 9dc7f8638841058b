namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class ItemReliabilityTask : IxmeRa.Analyses.Analysis.Task
    {
    }
}
