namespace IxmeRa.Analyses.DiagnosticPerformance.Qualitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum ComputationMethods
        {
            ExactCP,
            ScoreWilson,
            WilsonScore = ScoreWilson,
            BinomialExact = ExactCP,
        }

        public enum ComputationMethodsLikelihoodRatio
        {
            MiettinenNurminenScore,
        }

        public enum ComputationMethodsOddsRatio
        {
            MiettinenNurminenScore,
        }

        public enum ComputationMethodsPredictiveValue
        {
            MW_Logit,
        }

        public class MosaicPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
