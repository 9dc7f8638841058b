namespace IxmeRa.Analyses.SurvivalReliability.Tasks
{
    public class SurvivalReliabilityAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
    }
}
