namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class PredictYTask : IxmeRa.Analyses.Analysis.Task
    {
        public class Predictions
        {
        }

        public class TermValues
        {
        }
    }
}
