namespace IxmeRa.Analyses.MethodComparison.Tasks.Quantitative
{
    public class DescriptivesTask : IxmeRa.Analyses.Analysis.Task
    {
        public class DifferencePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class HistogramPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public class MountainPlotTask : IxmeRa.Analyses.Analysis.SubTask
            {
            }

            public enum XAxes
            {
                X,
                Average,
                Comparative,
            }

            public enum YAxes
            {
                Difference,
                RelativeDifference,
                Ratio,
                poa,
                rer,
                cr,
            }
        }

        public enum LabelPoints
        {
            LabelPointsAdjacent,
            LabelPointsStacked,
        }

        public class RepeatabilityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class RepeabilityPlot
            {
            }
        }

        public class ScatterPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public enum AllowableDifferenceCentres
            {
                Identity,
                Fit,
            }
        }
    }
}
