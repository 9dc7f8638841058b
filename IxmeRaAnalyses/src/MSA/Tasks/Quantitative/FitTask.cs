namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class FitTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum FitTypes
        {
            Linear,
            Polynomial,
            LackOfFit,
            StepwisePolynomial,
            LinearThroughOrigin,
            Curvilinear,
            BestPolynomial = StepwisePolynomial,
            StepwiseForwardLoF = LackOfFit,
            LinearPassThroughOrigin = LinearThroughOrigin,
        }

        public enum Weights
        {
            Unweighted,
            Individual,
            VariancePoolOff,
            VarianceFnOff,
            Predicted,
        }

        public enum XDataPoints
        {
            Statistic,
            True,
        }

        public enum YDataPoints
        {
            Individual,
            Mean,
        }
    }
}
