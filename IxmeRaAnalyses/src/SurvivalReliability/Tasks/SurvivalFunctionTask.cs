namespace IxmeRa.Analyses.SurvivalReliability.Tasks
{
    public class SurvivalFunctionTask : IxmeRa.Analyses.Analysis.Task
    {
        public enum ComputationTransformMethods
        {
            LogLog,
            None,
        }

        public enum Estimators
        {
        }

        public class SurvivaFunctionPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum ComputationMethods
            {
                Pointwise,
                Simultaneous,
                SimultaneousHallWellner,
            }

            public enum Types
            {
                Survival,
                Failure,
                LogS,
                LogLogS,
            }
        }

        public enum SurvivalFnTables
        {
            Abbreviated,
            Full,
        }

        public class SurvivalFunctionsEqualityHypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds>
        {
        }

        public enum TestIds
        {
            Logrank,
            Wilcoxon,
            TaroneWare,
            FlemingHarrington,
        }
    }
}
