namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class ModelEffectTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.ModelEffectTask.TestIds>
        {
        }

        public class LeveragePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Predicted_Y_Actual_Y,
            }
        }

        public enum TestIds
        {
            F,
        }
    }
}
