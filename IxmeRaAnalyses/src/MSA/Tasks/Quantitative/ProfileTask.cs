namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    public class ProfileTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DecisionLevel
        {
        }

        public class DecisionLevelList
        {
        }

        public class FitTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Exponential,
                Power,
                Polynomial,
                Constant,
                Constant_CV,
                Mixed_2Term,
                T2parameters,
                TPower,
                TPowerAlt,
                TPowerUShaped,
            }
        }

        public class PrecisionProfilePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                Variance,
                StandardDeviation,
                CoefficientOfVariation,
                StandardDeviationAndCoefficientOfVariation,
            }
        }
    }
}
