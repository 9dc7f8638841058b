using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("FitEstimates")]
        private FitEstimatesTask _fitEstimates = new FitEstimatesTask();

        public FitEstimatesTask FitEstimates { get { return _fitEstimates; } set { SetOption(ref _fitEstimates, value); } }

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
