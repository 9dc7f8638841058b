namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    public class YonXFitTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum ComputationMethods
        {
            PassingBablok,
            QuantitativeBootstrap,
            Jackknife,
            Jacknife = Jackknife,
            Bootstrap = QuantitativeBootstrap,
        }

        public enum FitTypes
        {
            Linear,
            Quadratic,
            Selective,
            Deming,
            ConstrainedM1,
            Quartic,
            ResetModel,
            OrdinaryLeastSquares,
            Cubic,
            FOURTH,
            LOGISTIC,
            WeightedLeastSquares,
            OrdinaryDeming,
            WeightedDeming,
            PassingBablok,
            QuadraticLeastSquares,
            OrdinaryLS = OrdinaryLeastSquares,
            WeightedLS = WeightedLeastSquares,
            LINEAR = Linear,
            QUADRATIC = Quadratic,
            CUBIC = Cubic,
        }

        public enum FutureObservations
        {
            MeanMethod1MeanMethod2,
            FixedMethod1Method2,
            Method1Method2,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.TestIds>
        {
        }

        public enum ImprecisionSpecifications
        {
            Estimated,
            Specified,
        }

        public class LinearityTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class CusumPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.YonXFitTask.LinearityTask.TestIds>
            {
            }

            public enum TestIds
            {
                KolmogorovSmirnov,
            }
        }

        public enum PassingBablokMethods
        {
            PartI,
            PartIII,
        }

        public enum PredictionMethods
        {
            Generalized,
            CLSI,
        }

        public class ResidualsTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public class ResidualPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
                public enum Types
                {
                    ResidualsAgainstX,
                    RanksOfPointWeightsAgainstResiduals,
                }
            }

            public enum ResidualTypes
            {
                Raw,
                Standardized,
            }
        }

        public enum TestIds
        {
            StudentT,
        }
    }
}
