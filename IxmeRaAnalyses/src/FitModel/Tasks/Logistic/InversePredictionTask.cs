namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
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
