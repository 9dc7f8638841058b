namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    public class LocationTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Mean,
            StandardizedMean,
            HodgesLehmann,
            NoncentralT,
            Moses,
            Median,
            Midpoint,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds>
        {
        }

        public class MultipleComparisonTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                Cohens_d,
                Hedges_g,
                Z,
                Pooled,
                Satterthwaite,
                CohenD = Cohens_d,
                HedgesG = Hedges_g,
            }
        }

        public enum TestIds
        {
            Z,
            StudentsT,
            Welch,
            WilcoxonMannWhitneyLinear,
            One_way_ANOVA,
            WelchOneWayANOVA,
            KruskalWallis,
        }
    }
}
