namespace IxmeRa.Analyses.ComparePairs.Tasks
{
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
