namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    public class ModelEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Logistic.ModelEffectTask.TestIds>
        {
        }

        public enum TestIds
        {
            LikelihoodRatioX2,
            WaldX2,
        }
    }
}
