namespace IxmeRa.Analyses.Distribution.Tasks.Quantitative
{
    public class LocationTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Mean,
            Median,
            HodgesLehmannLocationShift,
            PopulationMean = Mean,
            HodgesLehmann = HodgesLehmannLocationShift,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                tBased,
                ZBased,
            }
        }

        public enum TestIds
        {
            Z,
            T,
            Wilcoxon,
            Sign,
            TTest = T,
            ZTest = Z,
            SignTest = Sign,
        }
    }
}
