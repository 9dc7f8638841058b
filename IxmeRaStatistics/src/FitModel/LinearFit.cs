namespace IxmeRa.Statistics.FitModel
{
    public class LinearFit
    {
        public class DurbinWatsonTest : IxmeRa.Core.Statistics.Inference.HypothesisTest
        {
        }

        public class YPrediction
        {
            public enum ConfidenceIntervalMethod
            {
                StudentsT,
                WorkingHotelling,
                Individual = StudentsT,
                StudentsTIndividual = StudentsT,
                Simultaneous = WorkingHotelling,
                WorkingHotellingSimultaneous = WorkingHotelling,
            }
        }
    }
}
