namespace IxmeRa.Analyses.ComparePairs.Tasks.Categorical
{
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            ProportionDifference,
            OddsRatio,
            Wald,
            Agresti,
            Newcombe,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds>
        {
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                BinomialExact,
                WilsonScore,
                TangoScore,
                NewcombeScore,
            }
        }

        public enum TestIds
        {
            Score_Z,
            McNemar_Mosteller_exact,
            ProportionsPaired,
            ProportionsIncorrelated,
        }
    }
}
