namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    public class ModelEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.TestIds>
        {
        }

        public enum TestIds
        {
            LikelihoodRatio,
            Wald,
        }
    }
}
