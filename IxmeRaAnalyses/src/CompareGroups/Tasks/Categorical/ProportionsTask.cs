namespace IxmeRa.Analyses.CompareGroups.Tasks.Categorical
{
    public class ProportionsTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            ProportionDifference,
            ProportionRatio,
            OddsRatio,
            Ratio,
            WaldConfidenceInterval,
            AgrestiCoullConfidenceInterval,
            ExactConfidenceInterval,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds>
        {
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ColorBys
            {
                Category,
                Residuals,
            }

            public enum SplitDirections
            {
                X,
                Y,
            }

            public enum Types
            {
                Spineplot,
                Observed,
                Expected,
            }
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators, IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                HypergeometricExact,
                MiettinenNurminenScore,
                NewcombeScore,
            }
        }

        public enum TestIds
        {
            FisherExact,
            ScoreZ,
            PearsonChi2,
            LRChi2,
            All,
            Anomalies,
            Duplicates,
            Individual,
            PearsonX2 = PearsonChi2,
            LikelihoodRatioX2 = LRChi2,
        }
    }
}
