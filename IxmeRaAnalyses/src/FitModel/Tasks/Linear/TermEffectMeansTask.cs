namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class TermEffectMeansTask : IxmeRa.Analyses.Analysis.Task
    {
        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }

        public class IndividualTermDetails
        {
            public enum BestFn
            {
                LARGEST,
                SMALLEST,
            }

            public enum Types
            {
                INDIVIDUAL,
                ALL_PAIRS,
                WITH_BEST,
                AGAINST_CONTROL,
                CONTRASTS_ONLY,
                Tsd2des,
                Esd2des,
                Individual = INDIVIDUAL,
                AllPairs = ALL_PAIRS,
                WithBest = WITH_BEST,
                AgainstControl = AGAINST_CONTROL,
                All = CONTRASTS_ONLY,
            }
        }

        public class IndividualTermsList
        {
        }

        public class MeanMeanScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                MeanDiffScatterPlot,
                MeanDiffScatterPlot_45,
            }
        }

        public enum Methods
        {
            TUKEY_KRAMERLSD,
            TUKEY_KRAMERHSD,
            HSU_MCB,
            DUNNETT,
            SCHEFFE,
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }
    }
}
