namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class InversePredictionTask : IxmeRa.Analyses.Analysis.Task
    {
        public class PredictionValue
        {
        }

        public class PredictionValueList
        {
        }
    }
}
