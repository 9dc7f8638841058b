namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class InfluenceTask : IxmeRa.Analyses.Analysis.Task
    {
        public class InfluencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                StudentizedResidualVsLeverageCookInfluence,
            }
        }
    }
}
