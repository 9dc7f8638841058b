namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    public class DonZFitTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum FitTypes
        {
            Mean,
            Median,
            Simple,
            Line,
            LINEAR,
            POWER,
        }

        public enum LoABetweenMeasurements
        {
            Individual,
            Mean,
        }

        public enum LoAEstimators
        {
            BlandAltman,
            Quantiles,
            Normal,
            Qb,
            Proportional,
            Heteroscedastic,
            REGRESSION,
            BLAND_ALTMAN = BlandAltman,
        }

        public enum RelationshipTypes
        {
            Constant,
            Linear,
            CONSTANT = Constant,
        }
    }
}
