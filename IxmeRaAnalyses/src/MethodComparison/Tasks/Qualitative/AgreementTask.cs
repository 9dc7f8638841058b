namespace IxmeRa.Analyses.MethodComparison.Tasks.Qualitative
{
    public class AgreementTask : IxmeRa.Analyses.Analysis.Task
    {
        [IxmeRa.Stdlib.Persistence.PersistMember("ParameterEstimate")]
        private ParameterEstimateTask _parameterEstimate;

        public AgreementTask()
        {
            ParameterEstimate = new ParameterEstimateTask();
        }

        public ParameterEstimateTask ParameterEstimate
        {
            get { return _parameterEstimate; }
            set { SetOption(ref _parameterEstimate, value); }
        }

        public enum Estimators
        {
            AbsoluteDifference,
            NonNormalLL,
            PositiveNegative,
            SensitivitySpecificity,
            PObserved,
            Kappa,
            KappaWeighted,
            WeightedKappa = KappaWeighted,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators, IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                WaldZ,
                ExactBinomial,
                WilsonScore,
                BinomialExact = ExactBinomial,
            }

            public enum WeightFns
            {
                Linear,
                Quadratic,
            }
        }

        public enum TestIds
        {
            Z,
        }
    }
}
