namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        public class FitEstimatesTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
            {
            }
        }

        public class SurvivaFunctionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Baseline,
                AtMean,
            }
        }
    }
}
