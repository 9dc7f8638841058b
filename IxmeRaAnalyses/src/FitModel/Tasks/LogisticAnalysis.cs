namespace IxmeRa.Analyses.FitModel.Tasks
{
    public class LogisticAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        public enum FitTypes
        {
            Logit,
            Probit,
            None,
        }
    }
}
