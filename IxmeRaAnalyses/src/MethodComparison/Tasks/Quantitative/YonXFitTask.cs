using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    /// <summary>
    /// The fit of Y1 (test method) on Y0 (comparative method). Written: ordinary Deming (error
    /// variance ratio Lambda, jackknife SEs) and Passing-Bablok; the least-squares, weighted and
    /// polynomial fits, residuals and linearity are left as declared.
    /// </summary>
    public class YonXFitTask : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("FitType")]
        private FitTypes _fitType = FitTypes.OrdinaryDeming;

        [PersistMember("Lambda")]
        private double _lambda = 1;

        [PersistMember("ParameterConfidenceLevel")]
        private ConfidenceLevel _parameterConfidenceLevel = new ConfidenceLevel(0.95);

        public FitTypes FitType
        {
            get { return _fitType; }
            set { SetOption(ref _fitType, value); }
        }

        public double Lambda
        {
            get { return _lambda; }
            set { SetOption(ref _lambda, value); }
        }

        public ConfidenceLevel ParameterConfidenceLevel
        {
            get { return _parameterConfidenceLevel; }
            set { SetOption(ref _parameterConfidenceLevel, value); }
        }

        public bool ShowParameterEstimates
        {
            get { return true; }
        }

        /// <summary>
        /// Deming's SEs are by the jackknife; Passing-Bablok's intervals by its rank method.
        /// </summary>
        public ComputationMethods ComputationMethod
        {
            get { return FitType == FitTypes.PassingBablok ? ComputationMethods.PassingBablok : ComputationMethods.Jackknife; }
        }

        public bool IsLambdaSpecified
        {
            get { return true; }
        }

        public ImprecisionSpecifications ImprecisionSpecification
        {
            get { return ImprecisionSpecifications.Specified; }
        }

        public object Fit
        {
            get
            {
                return Cached<object>(() =>
                {
                    double[][] p = DescriptivesTask.ControllerOf(Analysis).Pairs;
                    if (FitType == FitTypes.Deming || FitType == FitTypes.OrdinaryDeming)
                        return new DemingFit(p[0], p[1], Lambda, ParameterConfidenceLevel);
                    if (FitType == FitTypes.PassingBablok)
                        return new PassingBablokFit(p[0], p[1], ParameterConfidenceLevel);
                    return null;
                });
            }
        }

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
