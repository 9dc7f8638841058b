namespace IxmeRa.Analyses.ReferenceInterval.Tasks
{
    public class ReferenceIntervalTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Parametric,
            Quantile,
            HarrellDavis,
            Robust,
            None,
            Bootstrap,
            ParametricBootstrap,
            ParameterEstimate = Parametric,
            NormalQuantile = Parametric,
            SortAndSelect = Quantile,
            Nonparametric = Quantile,
            HarrellDavisQuantile = HarrellDavis,
            BootstrapQuantile = Bootstrap,
            NonparametricBootstrap = Bootstrap,
            BiweightQuantile = Robust,
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ReferenceInterval.Tasks.ReferenceIntervalTask.Estimators>
        {
            public enum CIComputationMethods
            {
                BootstrapQuantile,
            }

            public enum Distributions
            {
                Normal,
                Transformed,
                TransformedReflected,
                UntransformedReflected,
            }

            public enum NormalQuantileComputationMethods
            {
                UniformlyMinimumUnbiased,
                TPredictionInterval,
                ZMVUE = UniformlyMinimumUnbiased,
                T = TPredictionInterval,
            }

            public enum QuantileComputationMethods
            {
                NPlusThirdPPlusThird,
                NPlusOneP,
                NpPlusHalf,
                N1p = NPlusOneP,
                NpHalf = NpPlusHalf,
                NThirdpThird = NPlusThirdPPlusThird,
            }
        }

        public enum Types
        {
            ReferenceInterval,
            ReferenceLimit,
            TwoSided,
            OneSided,
            Interval = ReferenceInterval,
        }
    }
}
