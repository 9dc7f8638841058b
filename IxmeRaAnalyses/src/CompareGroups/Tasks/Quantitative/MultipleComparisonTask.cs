namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    public class MultipleComparisonTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum BestFn
        {
            Max,
            Min,
        }

        public class HypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase
        {
        }

        public class MeanMeanScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                MeanBased,
                MeanDifference,
            }
        }

        public enum Methods
        {
            LSD,
            WILLIAMS,
            TUKEY,
            StudentsT,
            WilcoxonMannWhitney,
            TukeyKramer,
            Npsdcf,
            Hsu,
            Dunnett,
            Npsd,
            Scheffe,
            Games,
            StudentT = StudentsT,
            Wilcoxon = WilcoxonMannWhitney,
            SteelDwassCritchlowFligner = Npsdcf,
            Steel = Npsd,
        }

        public class ParameterEstimateTask : IxmeRa.Analyses.ParameterEstimateTaskBase
        {
        }

        public enum Types
        {
            All,
            Significance,
            Individual,
            AllPairs,
            WithBest,
            AgainstControl,
        }
    }
}
