namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    public class LocationTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum Estimators
        {
            HodgesLehmannHodgesLehmann98,
            HodgesLehmannZeroOne,
            HodgesLehmannMean,
            HodgesLehmannMedian,
            DifferenceOfMeans,
            StandardizedDifference,
            MedianOfDifferences,
            HodgesLehmannPseudoMedianOfDifferences,
            StepperMedian,
            MeanSd,
            Hl,
            MeanCi,
            SampleMean,
            SampleSignedRank,
            DistributionMean,
            DistributionMedian,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds>
        {
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators, IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.ParameterEstimateTask.ComputationMethods>
        {
            public enum ComputationMethods
            {
                CohensD,
                HedgesG,
                SampleT,
                KnownPopulationZ,
                CohenD = CohensD,
            }
        }

        public enum TestIds
        {
            Wilcoxon,
            Sign,
            ANOVA,
            Friedman,
            ZTest,
            TTest,
            MeanPaired,
            MeanIndependent,
            Quadratic,
            Welsh,
            MannWhitney,
            OneSample,
            OneSampleParametric,
            OneSampleSigned,
            OneSampleWilcoxon,
            TwoSample,
            TwoSampleParametric,
        }
    }
}
