namespace IxmeRa.Analyses.MSA.Tasks
{
    public class QuantitativeAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
