namespace IxmeRa.Analyses.FitModel.Tasks.Linear
{
    public class ResidualsTask : IxmeRa.Analyses.Analysis.Task
    {
        public class AutocorrelationHypothesisTestTask : IxmeRa.Analyses.HypothesisTestTaskBase<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.TestIds>
        {
        }

        public enum GalleryIds
        {
            Default,
            Basic,
            Full,
            Residuals,
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class LagPlotSubTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class NormalityHypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask>
        {
        }

        public class ResidualPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                ResidualXScatterPlot,
                ResidualYScatterPlot,
            }
        }

        public enum ResidualTypes
        {
            RawResiduals,
            StdErrResiduals,
            Raw = RawResiduals,
        }

        public class SequencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public enum TestIds
        {
            DurbinWatson,
        }
    }
}
