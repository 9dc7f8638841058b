namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class TermEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds>
        {
        }

        public class LeveragePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                PartialResidual,
            }
        }

        public enum TestIds
        {
            Sequential,
            Partial,
        }
    }
}
