namespace IxmeRa.Analyses.FitModel.Tasks
{
    public class ProportionalHazardsAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        public enum FitTypes
        {
            ProportionalHazards,
        }
    }
}
