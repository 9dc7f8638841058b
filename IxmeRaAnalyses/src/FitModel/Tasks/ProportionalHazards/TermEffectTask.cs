namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.TestIds>
        {
        }

        public enum TestIds
        {
            LikelihoodRatio,
            Wald,
        }
    }
}
