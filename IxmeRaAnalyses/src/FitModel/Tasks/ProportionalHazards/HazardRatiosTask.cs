namespace IxmeRa.Analyses.FitModel.Tasks.ProportionalHazards
{
    public class HazardRatiosTask : IxmeRa.Analyses.Analysis.Task
    {
        public class IndividualTermDetails
        {
        }

        public class IndividualTermsList
        {
        }
    }
}
