namespace IxmeRa.Analyses.Correlation.Tasks
{
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
