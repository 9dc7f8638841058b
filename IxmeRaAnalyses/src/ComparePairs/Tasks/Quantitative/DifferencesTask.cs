namespace IxmeRa.Analyses.ComparePairs.Tasks.Quantitative
{
    public class DifferencesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum Types
            {
                DifferenceAgainstMean,
            }
        }

        public enum GalleryIds
        {
            DifferencePlot,
            DifferencePlot3Up,
            A,
            Parametric,
        }

        public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class NormalHypothesisTestTask : IxmeRa.Analyses.Common.NormalityHypothesisTestTask<IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask>
        {
        }

        public class NormalProbabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }
    }
}
