namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    public class DispersionTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            Parametric,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.Estimators>
        {
        }

        public enum TestIds
        {
            bonferroni,
            FisherF,
            Bartlett,
            Levene,
            BrownForsythe,
            Welch1Factor,
            Anova1Factor,
            KruskalWallis,
            FTest = FisherF,
        }
    }
}
