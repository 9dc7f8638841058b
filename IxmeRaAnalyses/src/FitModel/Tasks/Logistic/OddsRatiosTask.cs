namespace IxmeRa.Analyses.FitModel.Tasks.Logistic
{
    public class OddsRatiosTask : IxmeRa.Analyses.Analysis.Task
    {
        public class IndividualTermDetails
        {
        }

        public class IndividualTermsList
        {
        }
    }
}
