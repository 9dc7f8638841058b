namespace IxmeRa.Analyses.Distribution.Tasks
{
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
