namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Logistic.TermEffectTask.TestIds>
        {
        }

        public enum TestIds
        {
            LikelihoodRatioChi2,
            WaldChi2,
        }
    }
}
