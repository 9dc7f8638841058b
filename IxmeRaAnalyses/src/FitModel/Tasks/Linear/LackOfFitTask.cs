namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class LackOfFitTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds>
        {
            public enum HypothesizedParameters
            {
                Sd,
                Variance,
            }
        }

        public enum TestIds
        {
            F,
            ChiSquared,
            None,
        }
    }
}
